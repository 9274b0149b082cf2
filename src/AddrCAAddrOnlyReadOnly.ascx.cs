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
/// <summary>
/// Code-behind for the read-only Canadian address block. Its box positions are set at run time by
/// AddrCAAddrOnlyReadOnlyApplet.
/// </summary>
public class AddrCAAddrOnlyReadOnly : System.Web.UI.UserControl {
#region Web Form Designer generated code
/// <summary>
/// These IDs are looked up by name, with ControlDecorator prepended, in the applet's InitialLoad.
/// Renaming one stops it from being positioned.
/// </summary>
protected Welririx.UI.Web.Controls.EditBox ebStNum;
protected Welririx.UI.Web.Controls.EditBox ebPreDir;
protected Welririx.UI.Web.Controls.EditBox ebStName;
protected Welririx.UI.Web.Controls.EditBox ebSuffix;
protected Welririx.UI.Web.Controls.EditBox ebPostDir;
protected Welririx.UI.Web.Controls.EditBox ebStSub;
protected Welririx.UI.Web.Controls.EditBox ebCity;
protected Welririx.UI.Web.Controls.EditBox ebProvince;
protected Welririx.UI.Web.Controls.EditBox ebPostalCode;

#region PageLoad
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
#endregion
	
	/// <summary>
	/// The Load handler is attached during Init so it is in place for Load.
	/// </summary>
	protected override void OnInit(EventArgs e)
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
