using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Property;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Core.Localization;
using Welririx.Core.Metadata;
using Welririx.Core.Config;
using Welririx.Core.Cache;
using Welririx.Core.Influence;
using Welririx.Core.Collections;

namespace Welririx.Property
{
  /// <summary>
  ///    The out of the box applet panel used to display the BrowserSearch for site
  /// </summary>
  public class AddrJPBrowserSearchPanel : System.Web.UI.UserControl
  {
    /// <summary>
    /// These field names match the IDs that the search applet looks up with FindControl.
    /// </summary>
    protected Welririx.UI.Web.Controls.EditBox SearchEdit_PostalSymbol;
    protected Welririx.UI.Web.Controls.EditBox SearchEdit_BuildingID;
    protected Welririx.UI.Web.Controls.EditBox SearchEdit_SuburbArea;
    protected Welririx.UI.Web.Controls.EditBox SearchEdit_NameId;
    protected Welririx.UI.Web.Controls.EditBox SearchEdit_PrefixNameId;
    protected Welririx.UI.Web.Controls.EditBox SearchEdit_CityName;

    #region typical stuff
    private void Page_Load(object sender, System.EventArgs e)
    {
      // Put user code to initialize the page here
    }

    /// <summary>
    /// InitializeComponent must run before base.OnInit so that the Load handler is attached before
    /// the Load event.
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

    /// <summary>
    /// This handler is empty and is not attached in InitializeComponent.
    /// </summary>
    private void SearchEdit_BuildingID_TextChanged(object sender, System.EventArgs e)
    {
    }
  }
}
