using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Data;
using Welririx.Core.Presentation;
using Welririx.Core.Influence;
using Welririx.Core.Localization;
using Welririx.Core.Security;
using Welririx.Core.Metadata;
using Welririx.UI.Web;
using Welririx.UI.Web.ComplexView;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.DBForms;
using Welririx.UI.Web.Events;

using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddressViewerApplet.
	/// </summary>
  public class AddrJPViewer : Welririx.UI.Web.Controls.InfoViewerPage
	{
    /// <summary>
    /// Field names must match the viewer markup's control IDs.
    /// </summary>
    protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
    protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
    protected Welririx.UI.Web.Controls.TabPane tabViewer;
    protected Welririx.UI.Web.Controls.TabPage tabPage1;
    protected Welririx.UI.Web.Controls.Button btnAddrInfo;
    protected Welririx.UI.Web.Controls.EditBox PostalSymbol;
    protected Welririx.UI.Web.Controls.EditBox SuburbArea;
    protected Welririx.UI.Web.Controls.EditBox CityName;
    protected Welririx.UI.Web.Controls.EditBox Name;
    protected Welririx.UI.Web.Controls.EditBox BuildingArea;
    protected Welririx.UI.Web.Controls.GroupBox Groupbox1;
    protected Welririx.UI.Web.Controls.EditBox PrefectureName;
    protected Welririx.UI.Web.Controls.GroupBox gbAddr;



    #region typical application generated stuff
    private void Page_Load(object sender, System.EventArgs e)
    {
      // Put user code to initialize the page here
    }

    /// <summary>
    /// The Load handler is wired before base.OnInit runs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
      //
      // CODEGEN: This call is required by the ASP.NET Web Form Designer.
      //
      this.InitializeComponent();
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
