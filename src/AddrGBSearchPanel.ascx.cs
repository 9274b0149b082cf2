namespace Welririx.Property
{
using System;
using Welririx.Core;
using Welririx.Core.Collections;
using Welririx.Core.Security;
using Welririx.Core.Authentication;
using Welririx.Core.SystemParameter;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.GridComponent;
using Welririx.Core.Business;

public abstract class AddrGBSearchPanel : System.Web.UI.UserControl
{

	private void Page_Load(object sender, System.EventArgs e)
	{
		// Put user code to initialize the page here
	}

	/// <summary>
	/// InitializeComponent runs before base.OnInit, so any handlers it attaches are in place before
	/// Init and later page events fire.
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

	}
}

}
