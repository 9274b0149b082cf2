using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrGBInfoRange.
	/// </summary>
	public class AddrGBInfoRange : System.Web.UI.UserControl
	{
	    #region Controls
	    /// <summary>
	    /// These controls are bound by ID to AddrGBInfoRange.ascx and mirror the other info panels'
	    /// control set.
	    /// </summary>
	    protected Welririx.UI.Web.Controls.EditBox ebLocality2;
	    protected Welririx.UI.Web.Controls.EditBox ebSubHouseName;
	    protected Welririx.UI.Web.Controls.Button btnAddrInfo;
	    protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
	    protected Welririx.UI.Web.Controls.EditBox StreetebPostCode;
	    protected Welririx.UI.Web.Controls.EditBox StreetebCounty;
	    protected Welririx.UI.Web.Controls.EditBox StreetebTown;
	    protected Welririx.UI.Web.Controls.EditBox StreetebBlockStName;
	    protected Welririx.UI.Web.Controls.EditBox StreetebIsectStName;
	    protected Welririx.UI.Web.Controls.EditBox StreetebLocality;
	    protected Welririx.UI.Web.Controls.EditBox StreetebStName;
	    protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
	    protected Welririx.UI.Web.Controls.EditBox StreetebHouseName;
	    protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
	    protected Welririx.UI.Web.Controls.GroupBox gbAddr;
	    #endregion //Controls

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// The handler is wired before base.OnInit, in the same order the designer uses.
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
	}
}
