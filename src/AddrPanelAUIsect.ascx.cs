/*
 * Code-behind for an address panel user control. It declares a drop-down, street, intersection,
 * block, city, state and zip edit boxes, an address-location box, an info button and a group box,
 * all bound by ID from the markup. Its only behaviour is an empty Page_Load handler wired in
 * OnInit.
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
public class AddrPanelAUIsect : System.Web.UI.UserControl {
#region Web Form Designer generated code
/// <summary>
/// Each field is filled from the markup control with the same ID. Renaming one side alone leaves it
/// null.
/// </summary>
protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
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
protected Welririx.UI.Web.Controls.EditBox EditBox1;
protected Welririx.UI.Web.Controls.Button btnAddrInfo;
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
		// Runs after InitializeComponent, so the Load handler is attached during initialization.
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
