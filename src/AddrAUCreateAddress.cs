using Welririx.Property;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Util;
using Welririx.Core.Util.PropertyBag;
using Welririx.Core.Security.Integration;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Controls.Attributes;
using Welririx.UI.Web;
using AddressException = Welririx.Property.AddressException;
using Welririx.UI.Validation;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddrAu.
	/// </summary>
	public class AddrAUCreateAddress : AddressBaseCreateApplet
	{
		/// <summary>
		/// A parameterless constructor; all setup is done in InitialLoad.
		/// </summary>
		public AddrAUCreateAddress()
		{
		}

		public override string AddressPopupOnlyPage { get { return "/AddrAUPopupOnly.ascx"; } }
		public override string AddressPanelStreetPage { get { return "/AddrAUPanelStreet.ascx"; } }
		public override string AddressPanelIntersectionPage { get { return "/AddrAUPanelIsect.ascx"; } }
		public override string AddressPanelBlockPage { get { return "/AddrAUPanelBlock.ascx"; } }
		public override string AddressPanelRangePage { get { return "/AddrAUPanelRange.ascx"; } }

		/// <summary>
		/// Error codes for this applet; the values are explicit, so they stay stable if members are
		/// reordered.
		/// </summary>
		public enum AppletErrorCode
		{
			CANNOTOpenSelectForm = 1,
			DUPFound = 2,
			INVALIDStreetName = 3
		}

        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            //If we are doing an initial load ebSwapped will be -1 so we must populate the dropdown list first for the initial Street Address Panel
            if (m_nCurSwap == -1)
            {
                result = this.Rule_AddrPanelDropdown();
                if (result.IsSuccess)
                    base.RemoveDataminerButtonWhenNoTabsVisible();
            }

            // Runs on every load, whether or not a panel was swapped.
            PutPageContextOntoTabPanes();       
            
            FixLabelOnConfirmPage();            
            result += this.PreLoadInfoTab();
            // The base load result is combined with the dropdown and info tab results.
            result += base.InitialLoad();
            return result;
        }


		/// <summary>
		/// Swaps in the address panel that matches the current address type and hides the controls the user can't manipulate.
		/// </summary>
		/// <returns></returns>
		public override Result Rule_AddrPanelDropdown(params object[] keys)
		{
			Result result = Result.Success;
			string pageToSwap;

            this.ConvertAddrTypeToPage(out pageToSwap);
            if (pageToSwap != null && pageToSwap.Length > 0)
            {
                // On create, the panel always goes into the fixed "uccAddressFields" container.
                result = this.SwapView("uccAddressFields", PagePath + pageToSwap);
            }

            // Hide stuff that can't be manipulated by the user...
            EditBox ebAddrLoc = (EditBox)this.FindControl("ebAddressLocation");
            // Controls are looked up by ID because the swapped panel type decides which of them
            // exist; missing ones are skipped.
            if (ebAddrLoc != null)
            {
                ebAddrLoc.Visible = false;
                ebAddrLoc.Enabled = false;
            }

            // Each address panel type names its info button differently, so every known ID is
            // hidden and disabled.
            Button button = (Button)this.FindControl("StreetbutAddrInfo");
            if (button != null)
            {
                button.Visible = false;
                button.Enabled = false;
            }
            button = (Button)this.FindControl("BlockbutAddrInfo");
            if (button != null)
            {
                button.Visible = false;
                button.Enabled = false;
            }
            button = (Button)this.FindControl("RangebutAddrInfo");
            if (button != null)
            {
                button.Visible = false;
                button.Enabled = false;
            }
            button = (Button)this.FindControl("IsectbutAddrInfo");
            if (button != null)
            {
                button.Visible = false;
                button.Enabled = false;
            }
            button = (Button)this.FindControl("btnAddrInfo");
            if (button != null)
            {
                button.Visible = false;
                button.Enabled = false;
            }

			return result;
		}
	}
}
