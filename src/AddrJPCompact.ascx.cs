/*
 * Code-behind for the compact Japanese street layout that AddrJPCompactApplet serves as its street
 * page. The protected fields bind by ID to the markup's address edit boxes, group box and info
 * button. At run time it only wires an empty Page_Load handler.
 */
namespace Welririx.Property
{
using System;
using Welririx.Core;
using Welririx.Core.Security;
using Welririx.Core.Authentication;
using Welririx.Core.SystemParameter;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Core.Collections;
using Welririx.Core.Logging;
using Welririx.Core.Localization;
using Welririx.Core.Business;
using Welririx.UI.Web.GridComponent;
using Welririx.Core.Security.Roles;

public class AddrJPCompact : System.Web.UI.UserControl
{

	
	protected Welririx.UI.Web.Controls.Button btnAddrInfo;

	protected Welririx.UI.Web.Controls.EditBox SuburbArea;
	protected Welririx.UI.Web.Controls.EditBox CityName;
	protected Welririx.UI.Web.Controls.EditBox Name;
	protected Welririx.UI.Web.Controls.EditBox PrefectureName;
	protected Welririx.UI.Web.Controls.EditBox PostalSymbol;
	protected Welririx.UI.Web.Controls.EditBox BuildingArea;


	protected Welririx.UI.Web.Controls.GroupBox gbAddr;

	private void Page_Load(object sender, System.EventArgs e)
	{
		// Put user code to initialize the page here
	}

	/// <summary>
	/// InitializeComponent attaches Page_Load to Load before base.OnInit raises Init, so the
	/// handler is in place before the Load event fires.
	/// </summary>
	override protected void OnInit(System.EventArgs e)
	{
		//
		// CODEGEN: This call is required by the ASP.NET Web Form Designer.
		//
		InitializeComponent();
		base.OnInit(e);
	}

	private void InitializeComponent()
	{    
		this.Load += new System.EventHandler(this.Page_Load);
	}
}

}
