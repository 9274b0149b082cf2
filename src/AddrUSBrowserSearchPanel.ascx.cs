using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrUSBrowserSearchPanel.
	/// </summary>
	public abstract class AddrUSBrowserSearchPanel : System.Web.UI.UserControl
	{
		/// <summary>
		/// Each field is bound to the .ascx control with the same ID. The SearchEdit_ boxes are the
		/// ones ConfigureSearchField may rename to the plain names.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebStNum;
		protected Welririx.UI.Web.Controls.EditBox ebPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebStName;
		protected Welririx.UI.Web.Controls.EditBox ebSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebStSub;
		protected Welririx.UI.Web.Controls.EditBox ebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox ebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebBlockPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox ebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebBlockPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebCity;
		protected Welririx.UI.Web.Controls.EditBox ebState;
		/// <summary>
		/// These names are the first lookup target in ConfigureSearchField; renaming them in the
		/// markup makes the search applet fall back to the plain-named boxes.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebStNum;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebPreDir;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebStName;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebSuffix;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebPostDir;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebStSub;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebCity;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebState;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebZip;
		protected Welririx.UI.Web.Controls.EditBox ebZip;


		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The designer method registers no handlers here, so Page_Load is never wired to Load
			// in this panel.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
	}
}
