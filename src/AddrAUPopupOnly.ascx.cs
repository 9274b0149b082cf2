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
/// Code-behind for the Australian address search control: entry boxes above a result grid laid out
/// by SearchGridLayout1.
/// </summary>
public class AddrAUPopupOnly : System.Web.UI.UserControl {
#region Web Form Designer generated code
/// <summary>
/// Each field must have a markup control with the same ID, or it is left null.
/// </summary>
protected Welririx.UI.Web.Controls.EditBox ebStName;
protected Welririx.UI.Web.Controls.EditBox ebSuffix;
protected Welririx.UI.Web.Controls.EditBox ebCity;
protected Welririx.UI.Web.Controls.EditBox ebState;
protected Welririx.UI.Web.Controls.EditBox ebZip;
protected Welririx.UI.Web.Controls.Grid Grid1;
protected Welririx.UI.Web.Controls.Label Label1;
protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
protected Welririx.UI.Web.Controls.EditBox EditBox2;
protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;

#region PageLoad
	private void Page_Load(object sender, System.EventArgs e)
	{
	}
#endregion
	
	/// <summary>
	/// The Load handler is wired during Init so it is attached before Load.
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
