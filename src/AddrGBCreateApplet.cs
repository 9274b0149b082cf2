using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core.Utilities;
using Welririx.Core.Messaging;
using Button = Welririx.UI.Web.Controls.Button;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddrGBCreateApplet.
    /// </summary>
    public class AddrGBCreateApplet : AddressBaseCreateApplet
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public AddrGBCreateApplet() : base() { }

        #endregion
 
        #region properties

        public override string AddressPopupOnlyPage
        {
            get
            {
                return "/AddrGBPopupOnly.ascx";
            }
        }

        public override String AddressPanelStreetPage
        {
            get
            {
                return "/AddrGBPanelStreet.ascx";
            }
        }

        public override String AddressPanelIntersectionPage
        {
            get
            {
                return "/AddrGBPanelIsect.ascx";
            }
        }

        public override String AddressPanelBlockPage
        {
            get
            {
                return "/AddrGBPanelBlock.ascx";
            }
        }

        public override String AddressPanelRangePage
        {
            get
            {
                return "/AddrGBPanelRange.ascx";
            }
        }


        #endregion


        #region overridden members

        /// <summary>
        /// Rule - Initial load
        /// </summary>
        protected override Result InitialLoad()
        {
            Result ret = Result.Success;

            // The panel drop-down rule runs only when m_nCurSwap is -1, so a view that has already
            // been swapped is not reloaded.
            if (m_nCurSwap == -1)
            {
                ret = Rule_AddrPanelDropdown();
                if (ret.IsSuccess)
                {
                    RemoveDataminerButtonWhenNoTabsVisible();                   
                }

            }

            // temp fix: putting the applet context (which comes down as part of the formContext 
            // but does not get inherited) onto each tab factory applet
            PutPageContextOntoTabPanes();

            // another temp fix to fix incorrect labels on confirm page
            FixLabelOnConfirmPage();
            
            // The result of Rule_AddrPanelDropdown is combined with PreLoadInfoTab's and the base
            // result.
            ret += PreLoadInfoTab();
            ret += base.InitialLoad();

            return ret;
        }

        /// <summary>
        /// Rule - AddrPanelDropdown.
        /// </summary>
        /// <param name="keys">The key collection.</param>
        /// <docdetails
        ///     name="Rule_AddrPanelDropdown(System.Object[]) : Result"
        ///     prefix="Rule"
        ///     access="public"
        ///     returns="Result">
        /// </docdetails>
        public override Result Rule_AddrPanelDropdown(params object[] keys)
        {
            Result ret = Result.Success;
            string page;
            ConvertAddrTypeToPage(out page);
            // An empty or null page leaves the current address fields view as it is.
            if (page != null && page.Length > 0)
            {
                ret = SwapView("uccAddressFields", PagePath + page);
            }



            //should not show the lookup and info button for automated track
            EditBox ebAddressLocation = (EditBox)FindControl("ebAddressLocation");
            if (ebAddressLocation != null)
            {
                ebAddressLocation.Visible = false;
                ebAddressLocation.Enabled = false;
            }

            // Each panel type prefixes its info button ID differently, so every variant is looked
            // up.
            Button btnAddrInfo = (Button)FindControl("StreetbutAddrInfo");
            if (btnAddrInfo != null)
            {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            btnAddrInfo = (Button)FindControl("BlockbutAddrInfo");
            if (btnAddrInfo != null)
            {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            btnAddrInfo = (Button)FindControl("RangebutAddrInfo");
            if (btnAddrInfo != null)
            {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            btnAddrInfo = (Button)FindControl("IsectbutAddrInfo");
            if (btnAddrInfo != null)
            {
                btnAddrInfo.Visible = false;
                btnAddrInfo.Enabled = false;
            }

            //the generic one
            Button btnAddrInfo2 = (Button)FindControl("btnAddrInfo");
            if (btnAddrInfo2 != null)
            {
                btnAddrInfo2.Visible = false;
                btnAddrInfo2.Enabled = false;
            }


            return ret;
        }



        #endregion

        #region Create Applet Enum Constants

        /// <summary>
        /// Error code enum constant
        /// </summary>
        public enum AppletErrorCode
        {
            /// <summary>
            /// Error: Cant load select address applet
            /// </summary>
            CANNOTOpenSelectForm = 0x1,
            /// <summary>
            /// Error: There was a duplicate address found
            /// </summary>
            DUPFound = 0x2,
            /// <summary>
            /// Error: invalid street was selected
            /// </summary>
            INVALIDStreetName = 0x3
        }
        #endregion

    }
}
