using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Common;
using Welririx.Common.Documents;
using Welririx.Common.CodeTable;
using Welririx.Common.BusinessServiceGateway;
using Welririx.Data;
using Welririx.Logging;
using Welririx.UI.Web.Controls;

namespace Welririx.Property {
    /// <summary>
    /// Create-form applet for this locale. It supplies the panel pages for each address type and
    /// hides the address-location and address-info controls after the panel swap.
    /// </summary>
    public class AddrNZCreateApplet : AddressBaseCreateApplet {

        #region Enumerations

        /// <summary>
        /// Error codes specific to this applet
        /// </summary>
        public enum AppletErrorCode {
            /// <summary>
            /// Applet-specific error codes. They start at 1, so none of them shares the default
            /// value of zero.
            /// </summary>
            CANNOTOpenSelectForm = 1,
            DUPFound = 2,
            INVALIDStreetName = 3
        };

        #endregion Enumerations

        #region Page Element Overrides

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressPopupOnlyPage {
            // These paths are returned with a leading slash, and Rule_AddrPanelDropdown joins them
            // straight onto PagePath. That join only works if the slash stays.
            get { return "/AddrNZPopupOnly.ascx"; }
        }

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressPanelStreetPage {
            get { return "/AddrNZPanelStreet.ascx"; }
        }

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressPanelIntersectionPage {
            get { return "/AddrNZPanelIsect.ascx"; }
        }

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressPanelBlockPage {
            get { return "/AddrNZPanelBlock.ascx"; }
        }

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressPanelRangePage {
            get { return "/AddrNZPanelRange.ascx"; }
        }
        #endregion Page Element Overrides

        #region User interface
        /// <summary>
        /// Overrides the standard initial load function, so we can set context before the panels are loaded by calling
        /// Rule_AddrPanelDropdown, and initialise the AddressInfo panes.
        /// </summary>
        /// <returns></returns>
        protected override Result InitialLoad() {
            Result returnStatus = Result.Success;

            // The panel swap runs only when m_nCurSwap is -1. Once a view has been swapped in, a
            // later load keeps the user's current panel.
            if(m_nCurSwap == -1) {
                returnStatus = Rule_AddrPanelDropdown();

                if(returnStatus.IsSuccess) {
                    // The dataminer button is removed only after a successful swap. A failed swap
                    // leaves the tabs in an unknown state.
                    RemoveDataminerButtonWhenNoTabsVisible();
                }
            }
            
            // Need to pass the context.Current object (which is gone after this method) onto the TabPane
            // so that code in initialmobileload can check if the context is equal.
            PutPageContextOntoTabPanes();

            // now call the internal rule to find which label on the confirm page to replace.
            // AP Bug 47078 - doing this here saves multiple roundtrips
            FixLabelOnConfirmPage();

            // The status from the panel swap is combined with the preload's, so a failed swap is
            // reported.
            returnStatus += PreLoadInfoTab();

            // call the base implementation as well.
            returnStatus = returnStatus + base.InitialLoad();

            return returnStatus;
        }

        /// <summary>
        /// Swaps in the address panel for the selected address type and hides the
        /// address location and address info controls, which this locale does not support.
        /// </summary>
        public override Result Rule_AddrPanelDropdown(params object[] keys) {

            Result returnStatus = Result.Success;

            string strSwapPage;
            // An empty or null page name means no address type is selected. In that case the swap
            // is skipped, but the controls below are still hidden.
            ConvertAddrTypeToPage(out strSwapPage);

            if ((strSwapPage != null) && strSwapPage.Length > 0) {
                // PagePath plus a name such as "/AddrNZPanelStreet.ascx" gives the full control
                // path to load into uccAddressFields.
                returnStatus = SwapView("uccAddressFields", PagePath + strSwapPage);
            }

            // hide address location because this functionality does not exist in the NZ version
            EditBox editboxAddressLocation = (EditBox)FindControl("ebAddressLocation");
            // Each FindControl result is null-checked. Only the swapped-in panel has its own
            // prefixed button, so most of these lookups find nothing.
            if (editboxAddressLocation != null) {
                // Setting Enabled to false as well as hiding the control keeps it from being acted
                // on even if it is shown again elsewhere.
                editboxAddressLocation.Visible = false;
                editboxAddressLocation.Enabled = false;
            }

            // hide the AddrInfoButton button
            Welririx.UI.Web.Controls.Button btnAddrInfo = (Welririx.UI.Web.Controls.Button)FindControl("StreetbutAddrInfo");

            if (btnAddrInfo != null) {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            btnAddrInfo = (Welririx.UI.Web.Controls.Button)FindControl("BlockbutAddrInfo");

            if (btnAddrInfo != null) {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            btnAddrInfo = (Welririx.UI.Web.Controls.Button)FindControl("RangebutAddrInfo");

            if (btnAddrInfo != null) {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            btnAddrInfo = (Welririx.UI.Web.Controls.Button)FindControl("IsectbutAddrInfo");

            if (btnAddrInfo != null) {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            btnAddrInfo = (Welririx.UI.Web.Controls.Button)FindControl("btnAddrInfo");

            if (btnAddrInfo != null) {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            return returnStatus;
        }

        #endregion User interface
    }
}
