/*
 * Code-behind for an address viewer page derived from InfoViewerPage. It declares the navigation
 * bar, tab pane and tab page, group box, drop-down, label and edit boxes that ASP.NET binds by ID
 * to the page markup. Its only behaviour is to hook an empty Page_Load handler during OnInit.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Secure;
using Welririx.UI.Web;

namespace Welririx.Property {
public class AddrAUViewer : Welririx.UI.Web.Controls.InfoViewerPage {
#region Web Form Designer generated code
/// <summary>
/// ASP.NET fills each protected field with the markup control that has the same ID. Renaming a
/// field or its ID on only one side leaves the field null at run time.
/// </summary>
protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
protected Welririx.UI.Web.Controls.EditBox EditBox2;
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
protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
protected Welririx.UI.Web.Controls.Label Label1;
protected Welririx.UI.Web.Controls.EditBox EditBox1;
protected Welririx.UI.Web.Controls.TabPane tabViewer;
protected Welririx.UI.Web.Controls.TabPage tabPage1;
protected Welririx.UI.Web.Controls.GroupBox gbAddr;

#region PageLoad
	/// <summary>
	/// Empty, so loading adds nothing beyond what InfoViewerPage does.
	/// </summary>
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
#endregion
	
	protected override void OnInit(EventArgs e)
	{
		//
		// CODEGEN: This call is required by the ASP.NET Web Form Designer.
		//
		InitializeComponent();
		// InitializeComponent runs before base.OnInit, so the Load handler is attached during
		// initialization, ahead of the Load phase.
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
