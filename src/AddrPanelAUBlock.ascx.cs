/*
 * Code-behind for the Australian block address panel that declares its controls and nothing else.
 * ASP.NET assigns each protected field the markup control with the matching ID. OnInit calls
 * InitializeComponent, which hooks the empty Page_Load to Load, before base.OnInit. All reading
 * and writing of these controls therefore happens in the applets that host the panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Connector;
using Welririx.Property;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddrPanelAUBlock.
    /// </summary>
    public class AddrPanelAUBlock : System.Web.UI.UserControl
    {
        protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
        protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
        protected Welririx.UI.Web.Controls.EditBox StreetebStName;
        protected Welririx.UI.Web.Controls.EditBox StreetebSuffix;
        protected Welririx.UI.Web.Controls.EditBox StreetebIsectStName;
        protected Welririx.UI.Web.Controls.EditBox StreetebIsectSuffix;
        /// <summary>
        /// The block street name and type sit beside the main and intersection street fields.
        /// StreetebBlockStName does not end in "ebStName", so EndsWith matching on that suffix
        /// would not take it for the main street name.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox StreetebBlockStName;
        protected Welririx.UI.Web.Controls.EditBox StreetebBlockSuffix;
        protected Welririx.UI.Web.Controls.EditBox StreetebCity;
        protected Welririx.UI.Web.Controls.EditBox StreetebState;
        protected Welririx.UI.Web.Controls.EditBox StreetebZip;
        protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        protected Welririx.UI.Web.Controls.EditBox EditBox1;
        /// <summary>
        /// The create applet's Rule_AddrPanelDropdown looks up the ID "btnAddrInfo", along with
        /// "BlockbutAddrInfo", and hides and disables whichever it finds.
        /// </summary>
        protected Welririx.UI.Web.Controls.Button btnAddrInfo;
        protected Welririx.UI.Web.Controls.GroupBox gbAddr;

        private void Page_Load(object sender, System.EventArgs e)
        {
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
