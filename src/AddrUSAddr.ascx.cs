using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Property;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Localization;
using Welririx.Core.Security;
using Welririx.Core.Config;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.Property
{
	/// <summary>
	/// These fields are filled by ASP.NET from control IDs in the markup; renaming one breaks the
	/// binding.
	/// </summary>
	public abstract class AddrUSAddr : System.Web.UI.UserControl
	{
		

    protected Welririx.UI.Web.Controls.EditBox ebStNum;
    protected Welririx.UI.Web.Controls.EditBox ebPreDir;
    protected Welririx.UI.Web.Controls.EditBox ebStName;
    protected Welririx.UI.Web.Controls.EditBox ebSuffix;
    protected Welririx.UI.Web.Controls.EditBox ebPostDir;
    protected Welririx.UI.Web.Controls.EditBox ebStSub;
    protected Welririx.UI.Web.Controls.EditBox ebCity;
    protected Welririx.UI.Web.Controls.EditBox ebState;
    protected Welririx.UI.Web.Controls.EditBox ebZip;

		#region Web Form Designer generated code

    private void Page_Load(object sender, System.EventArgs e)
    {
      // Put user code to initialize the page here
    }

    /// <summary>
    /// The designer setup runs before base initialization.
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
