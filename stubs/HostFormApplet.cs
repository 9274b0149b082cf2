// Stand-in: the form of another module that holds the address control. It starts the
// configured locale's address applet of the kind it is given (Full, Compact, AddrOnly,
// AddrOnlyReadOnly) in its AddressControl, validates it, opens the address popup, and shows what
// the address applet and the popup hand back to it: keys, and the matching rows of a compact
// search in a grid.
using System;
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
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

		/// <summary>The form of the newest address, when no key is given.</summary>
		public Result InitView(string kind, string key)
		{
			if (key.Length > 0)
				return InitView(kind, int.Parse(key));
			DBOperativeCollection select = new DBOperativeCollection();
			DBOperativeCollection where = new DBOperativeCollection();
			select.Add(new IDOperativeByCommonID("Property", "Address.AddressKey"));
			where.Add(new IDOperativeByCommonID("Property", "Address.IsCurrent", ComparisonOperator.Equal, true));
			DataSetPager data;
			Result result = GetSearchResults(out data, select, where);
			int newest = 1;
			foreach (DataRow row in data.Tables[0].Rows)
				newest = Math.Max(newest, Convert.ToInt32(row[0]));
			return result + InitView(kind, newest);
		}


		public Result Validate()
		{
			Result result = ValidateChildApplets();
			Show("Validate: " + (result.IsSuccess ? "passed" : result.Description) + ", address key " + ChildKey());
			return result;
		}

		public Result Continue(params object[] args) { return Show("Continue: address key " + ChildKey()); }

		public Result Cancel(params object[] args) { return Show("Cancel"); }

		/// <summary>Opens the address popup (J10); the key it closes with is shown.</summary>
		public Result PickAddress()
		{
			return CallChildApplet("Welririx.Property.AddressPopupApplet", new Welririx.UI.Web.Events.EventDelegate(OnAddressPopupClosed));
		}

		public Result OnAddressPopupClosed(params object[] keys) { return Show("OnAddressPopupClosed: address key " + keys[0]); }

		public Result ReturnFromDataMiner(params object[] keys) { return Show("ReturnFromDataMiner: address key " + keys[0]); }

		/// <summary>The rows a compact search found go into the form's grid.</summary>
		public Result PerformAddrSearchComplete(params object[] rows)
		{
			DataTable table = rows[0] as DataTable ?? new DataTable();
			Grid grid = FindControl("grdMatches") as Grid;
			if (grid != null)
				grid.AddData(table);
			return Show("PerformAddrSearchComplete: " + table.Rows.Count + " rows");
		}

		private int ChildKey()
		{
			VisualDelegate child = FindChild(Moniker);
			object key = child == null ? null : GetDelegateProperty(child, "PrimaryKey");
			return key is IAddress ? ((IAddress)key).AddressKey : Convert.ToInt32(key);
		}

		/// <summary>Adds a line to what the form shows.</summary>
		private Result Show(string line)
		{
			SaveStateValue("Shown", (string)GetStateValue("Shown") + line + "\n");
			return Result.Success;
		}
	}

	public class HostForm : Page
	{
		protected AddressControl AddressCtrl;
		protected Label lblShown;

		/// <summary>The form shows what came back to it.</summary>
		protected override void OnPreRender(EventArgs e)
		{
			if (Applet != null)
				lblShown.Text = (string)Applet.GetStateValue("Shown");
			base.OnPreRender(e);
		}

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
