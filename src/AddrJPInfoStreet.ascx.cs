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

namespace Welririx.Property
{
  /// <summary>
  /// Japan Info Street Panel.
  /// </summary>
  public class AddrJPInfoStreet : System.Web.UI.UserControl
  {
    /// <summary>
    /// Controls are bound by field name; keep the names in step with the markup.
    /// </summary>
    protected Welririx.UI.Web.Controls.Button btnAddrInfo;
    protected Welririx.UI.Web.Controls.EditBox SuburbArea;
    protected Welririx.UI.Web.Controls.EditBox CityName;
    protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
    protected Welririx.UI.Web.Controls.EditBox Name;
    protected Welririx.UI.Web.Controls.EditBox PrefectureName;
    protected Welririx.UI.Web.Controls.EditBox PostalSymbol;
    protected Welririx.UI.Web.Controls.EditBox BuildingArea;
    protected Welririx.UI.Web.Controls.GroupBox gbAddr;

    #region typical methods and events
    private void Page_Load(object sender, System.EventArgs e)
    {
      // Put user code to initialize the page here
    }

    /// <summary>
    /// The designer setup runs before base.OnInit so that Load is wired in time.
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
