// Stand-in: the form of another module that holds the address control. It starts the
// configured locale's address applet of the kind it is given (Full …) in its AddressControl,
// validates it, and shows what the address applet hands back to it.
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Stubs
{
	public class HostFormApplet : VisualApplet
	{
		/// <summary>The value the form's address control is bound to: a saved address's key, when given.</summary>
		public object AddressKey { get { return GetStateValue("Key"); } }

		public string Moniker { get { return (string)GetStateValue("Moniker"); } }

		public Result InitView(string kind)
		{
			SaveStateValue("Moniker", "Welririx.Property.Addr" + ComponentFactory.AddressLocale.ToUpperInvariant() + kind + "Applet");
			SaveStateValue("Shown", "");
			return SetViewPage("~/stubs/HostForm.aspx");
		}

		/// <summary>The form of a saved address: the control shows it read-only.</summary>
		public Result InitView(string kind, int key)
		{
			SaveStateValue("Key", key);
			return InitView(kind);
		}

		protected override Result InitialLoad() { return Show(null); }

		public Result Validate()
		{
			Result result = ValidateChildApplets();
			Show("Validate: " + (result.IsSuccess ? "passed" : result.Description) + ", address key " + ChildKey());
			return result;
		}

		public Result Continue(params object[] args) { return Show("Continue: address key " + ChildKey()); }

		public Result Cancel(params object[] args) { return Show("Cancel"); }

		public Result OnAddressPopupClosed(params object[] keys) { return Show("OnAddressPopupClosed: address key " + keys[0]); }

		private int ChildKey()
		{
			VisualDelegate child = FindChild(Moniker);
			object key = child == null ? null : GetDelegateProperty(child, "PrimaryKey");
			return key is IAddress ? ((IAddress)key).AddressKey : Convert.ToInt32(key);
		}

		/// <summary>Adds a line to what the form shows; the last key it was given links to the read-only form.</summary>
		private Result Show(string line)
		{
			string shown = (string)GetStateValue("Shown");
			if (line != null)
				SaveStateValue("Shown", shown = shown + line + "\n");
			Label label = FindControl("lblShown") as Label;
			if (label != null)
				label.Text = shown;
			return Result.Success;
		}
	}

	public class HostForm : Page
	{
		protected AddressControl AddressCtrl;

		/// <summary>The address control holds the applet the form was started for.</summary>
		protected override void OnLoad(EventArgs e)
		{
			AppletInstance form = AppletRuntime.Store[Request.QueryString["aid"] ?? ""] as AppletInstance;
			if (form != null)
			{
				AddressCtrl.Moniker = (string)form.State["Moniker"];
				if (form.State["Key"] != null)
				{
					AddressCtrl.Type = AddressControlBase.ControlType.STREETGISONLY;
					AddressCtrl.Bind = "AddressKey";
				}
			}
			base.OnLoad(e);
		}
	}
}
