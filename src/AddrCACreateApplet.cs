using Welririx.Core;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core.UserConfiguration;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.UserConfiguration;
using System.Web.UI.HtmlControls;

namespace Welririx.Property
{
    /// <summary>
    /// Defines the CA address create applet.
    /// </summary>
	public class AddrCACreateApplet : AddressBaseCreateApplet
	{

        public AddrCACreateApplet() : base() { }

        public override string AddressPopupOnlyPage
        {
            get { return "/AddrCAPopupOnly.ascx"; }
        }

        public override string AddressPanelStreetPage
        {
            get
            {
                return "/AddrCAPanelStreet.ascx";
            }
        }

        public override string AddressPanelIntersectionPage
        {
            get
            {
                return "/AddrCAPanelIsect.ascx";
            }
        }

        public override string AddressPanelBlockPage
        {
            get
            {
                return "/AddrCAPanelBlock.ascx";
            }
        }

        public override string AddressPanelRangePage
        {
            get
            {
                return "/AddrCAPanelRange.ascx";
            }
        }

        public enum AppletErrorCode
        {
            /// <summary>
            /// Error when trying to open the select an address form.
            /// </summary>
            CANNOTOpenSelectForm = 1,
            /// <summary>
            /// A duplicate address was found.
            /// </summary>
            DUPFound = 2,
            /// <summary>
            /// Street name is invalid.
            /// </summary>
            INVALIDStreetName = 3
        }

        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            // Check for the drop down state
            // at the initial load page

            if (m_nCurSwap == -1) 
            {

                result = Rule_AddrPanelDropdown();
                if (result.IsSuccess)
                {
                    // Remove datamniner when not tabs are visible.
                    RemoveDataminerButtonWhenNoTabsVisible();
                }
            }
            

            PutPageContextOntoTabPanes();

            FixLabelOnConfirmPage();

            // The result assigned inside the swap branch is kept with PreLoadInfoTab's.
            result += PreLoadInfoTab();

            // Results are combined with '+', so a failure from either call is kept.
            result = result + base.InitialLoad();

            return result;
        }

        /// <summary>
        /// Rule to set the depends of the address type drop down
        /// </summary>
        /// <param name="keys">An array of parameters that are used to look up the
  		///			required business rule.</param>
        /// <returns>Standard result.</returns>
        public override Result Rule_AddrPanelDropdown(params object[] keys)
        {
            Result result = Result.Success;
            string swapPage;

            // An empty or null page from ConvertAddrTypeToPage leaves the current view in place.
            ConvertAddrTypeToPage(out swapPage);

            if ((swapPage != null) && (swapPage.Length > 0))
            {
                result = SwapView("uccAddressFields", PagePath + swapPage);
            }

            // Each info control is hidden only if the swapped view contains it; views without one
            // are skipped silently.
            EditBox ctrlEditArea = (EditBox)FindControl("ebAddressLocation");
            if (ctrlEditArea != null)
            {
                ctrlEditArea.Visible = false;
                ctrlEditArea.Enabled = false;
            }

            // Every panel prefix (Street, Block, Range, Isect) and the unprefixed btnAddrInfo are
            // hidden, so the info button never shows on the create applet.
            Button ctrlButAddrInfo = (Button)FindControl("StreetbutAddrInfo");
            if (ctrlButAddrInfo != null)
            {
                ctrlButAddrInfo.Visible = false;
                ctrlButAddrInfo.Enabled = false;
            }
            ctrlButAddrInfo = (Button)FindControl("BlockbutAddrInfo");
            if (ctrlButAddrInfo != null)
            {
                ctrlButAddrInfo.Visible = false;
                ctrlButAddrInfo.Enabled = false;
            }

            ctrlButAddrInfo = (Button)FindControl("RangebutAddrInfo");
            if (ctrlButAddrInfo != null)
            {
                ctrlButAddrInfo.Visible = false;
                ctrlButAddrInfo.Enabled = false;
            }

            ctrlButAddrInfo = (Button)FindControl("IsectbutAddrInfo");
            if (ctrlButAddrInfo != null)
            {
                ctrlButAddrInfo.Visible = false;
                ctrlButAddrInfo.Enabled = false;
            }

            ctrlButAddrInfo = (Button)FindControl("btnAddrInfo");
            if (ctrlButAddrInfo != null)
            {
                ctrlButAddrInfo.Visible = false;
                ctrlButAddrInfo.Enabled = false;
            }
            return result;
        }
    }
}
