using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Localization;
using Welririx.Core.Metadata;
using Welririx.Property;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.Property
{
	public abstract class AddrUSAddrReadOnly : System.Web.UI.UserControl
	{
    /// <summary>
    /// These names match the markup IDs and the decorated IDs that the read-only applet looks up.
    /// </summary>
    protected Welririx.UI.Web.Controls.EditBox ebStNum;
    protected Welririx.UI.Web.Controls.EditBox ebPreDir;
    protected Welririx.UI.Web.Controls.EditBox ebStName;
    protected Welririx.UI.Web.Controls.EditBox ebSuffix;
    protected Welririx.UI.Web.Controls.EditBox ebPostDir;
    protected Welririx.UI.Web.Controls.EditBox ebStSub;
    protected Welririx.UI.Web.Controls.EditBox ebCity;
    protected Welririx.UI.Web.Controls.EditBox ebState;
    protected Welririx.UI.Web.Controls.EditBox ebZip;

    #region typical stuff
    private void Page_Load(object sender, System.EventArgs e)
    {
      // Put user code to initialize the page here
    }

    /// <summary>
    /// The Load handler is attached before base.OnInit.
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
