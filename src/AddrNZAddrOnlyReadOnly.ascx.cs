/*
 * Code-behind for the read-only address control that AddrNZAddrOnlyReadOnlyApplet loads through
 * its PageUrl. The protected fields bind by ID to the markup's group box, label and address edit
 * boxes.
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

	public class AddrNZAddrOnlyReadOnly : System.Web.UI.UserControl
	{
	protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
	protected Welririx.UI.Web.Controls.EditBox StreetebFlat;
	protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
	protected Welririx.UI.Web.Controls.EditBox StreetebStName;
	protected Welririx.UI.Web.Controls.EditBox StreetebSuffix;
	protected Welririx.UI.Web.Controls.Label Label1;
	protected Welririx.UI.Web.Controls.EditBox StreetebCity;
	protected Welririx.UI.Web.Controls.EditBox StreetebState;
	protected Welririx.UI.Web.Controls.EditBox StreetebZip;
	protected Welririx.UI.Web.Controls.EditBox EditBox1;




		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
		}

		/// <summary>
		/// InitializeComponent attaches Page_Load to Load before base.OnInit raises Init.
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
