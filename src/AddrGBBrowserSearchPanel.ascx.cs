using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Utilities;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddrGBBrowserSearchPanel.
    /// </summary>
    public class AddrGBBrowserSearchPanel : System.Web.UI.UserControl
    {
		/// <summary>
		/// These field names must match the control IDs in the .ascx markup. ConfigureSearchField
		/// looks them up by the "SearchEdit_" ID.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebHouseName;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebStNum;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebStName;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebLocality;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebTown;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebPostCode;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebSubHouseName;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebLocality2;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebCounty;

        private void Page_Load(object sender, System.EventArgs e)
        {

        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent must run before base.OnInit so that the Load handler is attached
        /// before the page lifecycle continues.
        /// </summary>
        override protected void OnInit(EventArgs e)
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
