/*
 * Code-behind for the Japan street panel that sits inside the create applet's page. It declares
 * the panel's group boxes, edit boxes, drop-down and button, and does no address work of its own.
 * It subscribes an empty Load handler and an empty TextChanged handler on the address location
 * box.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Data;
using Welririx.Core.Localization;
using Welririx.Core.Security;
using Welririx.Core.Metadata;
using Welririx.UI.Web;
using Welririx.UI.Web.Context;
using Welririx.UI.Web.DBForms;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Validation;
using Welririx.Core.Presentation;
using Welririx.Util;
using Welririx.Core.Influence;

namespace Welririx.Property
{
  /// <summary>
  /// "panel street" for Japan addresses -- part of the page layout contained within addrjpcreateapplet.ascx
  /// </summary>
  public class AddrPanelJPStreet : System.Web.UI.UserControl
  {
    /// <summary>
    /// ASP.NET fills these protected fields from the markup controls whose IDs match the field
    /// names, so renaming either side leaves a field null.
    /// </summary>
    protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
    protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
    protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
    protected Welririx.UI.Web.Controls.EditBox StreetebSuffix;
    protected Welririx.UI.Web.Controls.EditBox StreetebIsectSuffix;
    protected Welririx.UI.Web.Controls.EditBox StreetebBlockSuffix;
    protected Welririx.UI.Web.Controls.EditBox StreetebCity;
    protected Welririx.UI.Web.Controls.EditBox StreetebState;
    protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
    protected Welririx.UI.Web.Controls.GroupBox gbAddr;
    protected Welririx.UI.Web.Controls.EditBox EditBox2;
    protected Welririx.UI.Web.Controls.Button btnAddrInfo;
    protected Welririx.UI.Web.Controls.EditBox PostalSymbol;
    protected Welririx.UI.Web.Controls.EditBox BuildingArea;
    protected Welririx.UI.Web.Controls.EditBox Name;
    protected Welririx.UI.Web.Controls.EditBox CityName;
    protected Welririx.UI.Web.Controls.EditBox SuburbArea;
    protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
    protected Welririx.UI.Web.Controls.EditBox PrefectureName;
    protected Welririx.UI.Web.Controls.EditBox EditBox1;

    #region typical methods and events
    /// <summary>
    /// Subscribed to Load in InitializeComponent but does nothing.
    /// </summary>
    private void Page_Load(object sender, System.EventArgs e)
    {
      // Put user code to initialize the page here
    }

    /// <summary>
    /// InitializeComponent runs before base.OnInit, so the Load and TextChanged subscriptions exist
    /// before base initialization and the later Load event.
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
      this.ebAddressLocation.TextChanged += new System.EventHandler(this.ebAddressLocation_TextChanged);
      this.Load += new System.EventHandler(this.Page_Load);

    }
    #endregion

    /// <summary>
    /// Subscribed in InitializeComponent, so deleting this method also requires deleting that
    /// subscription or the build fails.
    /// </summary>
    private void ebAddressLocation_TextChanged(object sender, System.EventArgs e)
    {
    
    }

    private void EditBox3_TextChanged(object sender, System.EventArgs e)
    {
    }
	}
}
