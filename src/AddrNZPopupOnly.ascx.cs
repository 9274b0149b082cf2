using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Data;
using Welririx.Logging;

namespace Welririx.Property {
	/// <summary>
	/// Popup-only address control, named by the create applet's AddressPopupOnlyPage. Search fields
	/// sit beside a result grid.
	/// </summary>
	public class AddrNZPopupOnly : System.Web.UI.UserControl {

        #region web controls
		protected Welririx.UI.Web.Controls.EditBox ebStName;
		protected Welririx.UI.Web.Controls.EditBox ebSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebCity;
		protected Welririx.UI.Web.Controls.EditBox ebState;
		protected Welririx.UI.Web.Controls.EditBox ebZip;
		/// <summary>
		/// Grid1 is the search result grid. It is separate from the grids the full applet adds
		/// columns to.
		/// </summary>
		protected Welririx.UI.Web.Controls.Grid Grid1;
		protected Welririx.UI.Web.Controls.Label Label1;
		protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
		protected Welririx.UI.Web.Controls.EditBox EditBox2;
		protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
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
            // InitializeComponent attaches Load before this base call.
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
