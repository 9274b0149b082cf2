/*
 * Declares the code-behind for an address detail user control. It is abstract, so the .ascx markup
 * inherits it and ASP.NET fills each protected field from the markup control with the same ID. The
 * fields cover street number, pre- and post-direction, street name, suffix, sub-designation, city,
 * state and ZIP, plus the Isect and Block groups. OnInit calls InitializeComponent, which attaches
 * Page_Load to the Load event. Page_Load is empty, so the control adds no behaviour of its own
 * beyond its markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrUSBrowserDetailPanel.
	/// </summary>
	public abstract class AddrUSBrowserDetailPanel : System.Web.UI.UserControl
	{
		/// <summary>
		/// Each field is assigned only if the markup has a control with exactly this ID; otherwise
		/// it stays null.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebStNum;
		protected Welririx.UI.Web.Controls.EditBox ebStNumHigh;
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
		protected Welririx.UI.Web.Controls.EditBox ebZip;
		protected Welririx.UI.Web.Controls.Label DropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox EditBox11;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;

		protected Welririx.UI.Web.Controls.EditBox EditBox2;
		protected Welririx.UI.Web.Controls.EditBox EditBox4;
		protected Welririx.UI.Web.Controls.EditBox EditBox7;
		protected Welririx.UI.Web.Controls.EditBox EditBox8;
		protected Welririx.UI.Web.Controls.EditBox EditBox6;
		protected Welririx.UI.Web.Controls.EditBox EditBox3;
		protected Welririx.UI.Web.Controls.EditBox EditBox5;
		protected Welririx.UI.Web.Controls.EditBox EditBox9;
		protected Welririx.UI.Web.Controls.EditBox EditBox10;
		protected Welririx.UI.Web.Controls.EditBox EditBox1;
		

		/// <summary>
		/// Runs on every load, postbacks included, and does nothing.
		/// </summary>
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
			// InitializeComponent runs first, so the Load handler is attached before base.OnInit
			// raises the Init event.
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
	}
}
