/*
 * Code-behind for a block address panel. ASP.NET assigns each protected field from the markup
 * control that carries the same ID. OnInit subscribes an empty Page_Load to the Load event and
 * then raises Init, so the panel adds no behaviour of its own when it loads.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Data;
using Welririx.Logging;
using Welririx.UI.Web.Controls;

namespace Welririx.Property {
	public class AddrPanelNZBlock : System.Web.UI.UserControl {

        #region web controls
		/// <summary>
		/// A field is assigned only if the markup has a control with the same ID and a compatible
		/// type; otherwise it stays null.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
		protected Welririx.UI.Web.Controls.EditBox StreetebStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockSuffix;
        protected Welririx.UI.Web.Controls.EditBox StreetebCity;
		protected Welririx.UI.Web.Controls.EditBox StreetebState;
		protected Welririx.UI.Web.Controls.EditBox StreetebZip;
		/// <summary>
		/// The create applet's Rule_AddrPanelDropdown looks up the IDs ebAddressLocation and
		/// btnAddrInfo with FindControl and hides and disables each one it finds.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
		protected Welririx.UI.Web.Controls.EditBox EditBox1;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
        #endregion 

        #region rules
    	private void Page_Load(object sender, System.EventArgs e) {
		}
        #endregion 

        #region controls initialisation methods(to initialise data binding and other events)
            /// <summary>
            /// 	Raises Init event.
            /// </summary>
            /// <param name="e"></param>
        protected override void OnInit(EventArgs e) {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // base.OnInit raises Init after InitializeComponent has already subscribed Page_Load.
            base.OnInit(e);
        }


		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.Load += new System.EventHandler(this.Page_Load);
		}
        #endregion 
	}
}
