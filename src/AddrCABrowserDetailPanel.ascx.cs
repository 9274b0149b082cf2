/*
 * Code-behind for the panel that AddrCABrowserDetailApplet names as its page. It declares edit
 * boxes for street number and high number, directions, street name, suffix and sub, intersection
 * and block parts, city, province and postal code. It also declares a drop-down, a group box and
 * further numbered edit boxes, all bound by ID from the markup. Its only behaviour is an empty
 * Page_Load handler wired in OnInit.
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
public class AddrCABrowserDetailPanel : System.Web.UI.UserControl {
#region Web Form Designer generated code
/// <summary>
/// ASP.NET assigns each protected field from the markup control with the same ID. Renaming a field
/// without its ID, or the reverse, leaves the field null at run time.
/// </summary>
protected Welririx.UI.Web.Controls.EditBox ebStNum;
protected Welririx.UI.Web.Controls.EditBox ebStNumHigh;
protected Welririx.UI.Web.Controls.EditBox ebPreDir;
protected Welririx.UI.Web.Controls.EditBox ebStName;
protected Welririx.UI.Web.Controls.EditBox ebSuffix;
protected Welririx.UI.Web.Controls.EditBox ebPostDir;
protected Welririx.UI.Web.Controls.EditBox ebStSub;
protected Welririx.UI.Web.Controls.EditBox ebIsectPreDir;
protected Welririx.UI.Web.Controls.EditBox ebIsectStName;
protected Welririx.UI.Web.Controls.EditBox ebIsectSuffix;
protected Welririx.UI.Web.Controls.EditBox ebIsectPostDir;
protected Welririx.UI.Web.Controls.EditBox ebBlockPreDir;
protected Welririx.UI.Web.Controls.EditBox ebBlockStName;
protected Welririx.UI.Web.Controls.EditBox ebBlockSuffix;
protected Welririx.UI.Web.Controls.EditBox ebBlockPostDir;
protected Welririx.UI.Web.Controls.EditBox ebCity;
protected Welririx.UI.Web.Controls.EditBox ebProvince;
protected Welririx.UI.Web.Controls.EditBox ebPostalCode;
/// <summary>
/// The numbered boxes and the drop-down are bound in the same way as the named ones.
/// </summary>
protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
protected Welririx.UI.Web.Controls.EditBox EditBox11;
protected Welririx.UI.Web.Controls.EditBox EditBox1;
protected Welririx.UI.Web.Controls.EditBox EditBox2;
protected Welririx.UI.Web.Controls.EditBox EditBox4;
protected Welririx.UI.Web.Controls.EditBox EditBox7;
protected Welririx.UI.Web.Controls.EditBox EditBox8;
protected Welririx.UI.Web.Controls.EditBox EditBox6;
protected Welririx.UI.Web.Controls.EditBox EditBox3;
protected Welririx.UI.Web.Controls.EditBox EditBox5;
protected Welririx.UI.Web.Controls.EditBox EditBox9;
protected Welririx.UI.Web.Controls.EditBox EditBox10;
protected Welririx.UI.Web.Controls.GroupBox gbAddr;
#region PageLoad
	/// <summary>
	/// Empty, so the panel adds nothing at load.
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
		// InitializeComponent runs before base.OnInit, so the Load handler is attached before the
		// Load phase raises the event.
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
