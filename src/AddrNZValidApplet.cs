//------------------------------------------
// APPLET: Select Address Valid Test

using System.Diagnostics.CodeAnalysis;
using System.Web.UI;
using System.Web.SessionState;
using Welririx.Property;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Metadata;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Services;

namespace Welririx.Property
{
	/// <summary>
	/// This applet implements the behavior of the NZ address select form.
	/// It shows the address in a grid of matching addresses in a modal window.
	/// </summary>
    public class AddrNZValidApplet : AddressBaseValidApplet
    {
		/// <summary>
		/// Set by InitView and kept in state between requests; when true, InitialLoad retitles the
		/// address box for adding a new address and street name.
		/// </summary>
		private bool m_bNeedStreet;

		#region overrides

		protected override string PageUrl
		{
			get { return PagePath + "/AddressValid.aspx"; }
		}

		protected override Result SetDefaultValues()
		{
			Result res = base.SetDefaultValues();
			// Registers the Address component that InitialLoad and InitView fetch by ID.
			if (res.IsSuccess) { base.CompList.Add("Welririx.Property.Address", "Address"); }
			return res;
		}

		protected override Result RetrieveStateSettings()
		{
			Result res = base.RetrieveStateSettings();
			if (res.IsSuccess)
			{
				this.m_bNeedStreet = (bool)GetStateValue("m_bNeedStreet");
			}
			return res;
		}

		protected override void SaveStateSettings(bool final)
		{
			base.SaveStateSettings(final);
			SaveStateValue("m_bNeedStreet", this.m_bNeedStreet);
		}

		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings();
			ClearStateValue("m_bNeedStreet");
		}

		/// <summary>
		/// Fills the select form from the copied address: its key is reset to 0, its text goes into
		/// SubProcessBox1, and Grid1 is loaded with search matches; each step's result is added
		/// into one Result. Both controls must exist, as FindControl's result is cast and used
		/// directly.
		/// </summary>
		protected override Result InitialLoad()
		{
			Result res = Result.Success;

			res = res + base.InitialLoad();

			IAddress addr = (IAddress)base.CompList.GetByID("Address");
			addr.AddressKey = 0;

			string addrString;
			addr.AsString(out addrString);

			SubProcessBox addrBox = (SubProcessBox)this.FindControl("SubProcessBox1");
			addrBox.Inner = addrString;

			if (m_bNeedStreet)
			{
				addrBox.Title = "Add a new Address and Street Name";
			}

			Grid AddrGrid = (Grid)this.FindControl("Grid1");
			res = res + base.LoadSearchGrid(addr, AddrGrid);

			return res;
		}

		#endregion overrides

		#region methods
		public enum AppletErrorCode
		{
			CANNOTOpenSelectForm = 1,
			DUPFound = 2
		}

		/// <summary>
		/// Ignores the second and third flags and passes only bNeedStreet1 on.
		/// </summary>
		[ExcludeFromCodeCoverage]
        public Result InitView(INZAddress paramAddr, bool bNeedStreet1, bool bNeedStreet2, bool bNeedStreet3)
		{
			return this.InitView(paramAddr, bNeedStreet1);
		}

		/// <summary>
		/// Marks the applet clean, stores the street flag, copies paramAddr into the local Address
		/// component, then opens PageUrl as a 790 by 461 modal window titled "Select Address",
		/// returning that result.
		/// </summary>
		public Result InitView(INZAddress paramAddr, bool bNeedStreet)
		{
			Result res = Result.Success;
			this.IsClean = true;
			m_bNeedStreet = bNeedStreet;

			//Next step, copy incoming address into local variable
			if (res.IsSuccess)
			{
				IAddress addr = (IAddress)base.CompList.GetByID("Address");
				addr.CopyFrom(paramAddr);
			}

			//Finally, show this dialog
			res = base.OpenModalWindow(PageUrl, 790, 461, "Select Address");
			return res;
		}
		#endregion methods
	}
}
