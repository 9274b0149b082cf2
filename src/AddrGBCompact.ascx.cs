using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Property;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddrGBCompact.
    /// </summary>
    public class AddrCompactGB : System.Web.UI.UserControl
    {
	    #region Controls
	    /// <summary>
	    /// Field names must match the control IDs in AddrGBCompact.ascx so that ASP.NET binds them.
	    /// The class name AddrCompactGB differs from the file name, so the markup's Inherits
	    /// attribute must use the class name.
	    /// </summary>
	    protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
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
	    protected Welririx.UI.Web.Controls.GroupBox gbAddr;
	    protected Welririx.UI.Web.Controls.EditBox EditBox2;
	    protected Welririx.UI.Web.Controls.Label Label1;
	    protected Welririx.UI.Web.Controls.Button btnAddrInfo;
        protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        protected Welririx.UI.Web.Controls.EditBox EditBox1;
        protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {
        }
        #region Web Form Designer generated code

        /// <summary>
        /// OnInit event handler
        /// </summary>
        /// <param name="e">
        /// <see cref="System.EventArgs"/>
        /// for the <see cref="OnInit"/> event.
        /// </param>
        /// <docdetails
        ///     name="OnInit(EventArgs) : void"
        ///     prefix="Event"
        ///     access="protected">
        /// </docdetails> 
		override protected void OnInit(EventArgs e)
        {
			//
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // The Load handler is attached in InitializeComponent before base initialisation, in
            // the usual designer order.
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
