using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Data;
using Welririx.Logging;

namespace Welririx.Property {
	/// <summary>
	/// Search panel, loaded by the full applet when m_bIsStreetOnly is set. It declares no controls
	/// of its own.
	/// </summary>
	public abstract class AddrNZSearchPanel : System.Web.UI.UserControl {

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
            // InitializeComponent here is empty, so Page_Load is never attached to Load.
            base.OnInit(e);
        }


		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
		}
        #endregion 
	}
}
