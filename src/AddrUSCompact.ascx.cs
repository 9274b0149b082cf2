/*
 * Declares the code-behind for a compact street-address user control. AddrUSCompactApplet returns
 * /AddrUSCompact.ascx as its AddressStreetPage. AddrUSCreateApplet looks up ebAddressLocation and
 * btnAddrInfo by ID when it swaps its address view, and hides and disables them. OnInit wires the
 * empty Page_Load to Load through InitializeComponent.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrCompactUS.
	/// </summary>
	public class AddrCompactUS : System.Web.UI.UserControl
	{
		/// <summary>
		/// The Street prefix on these IDs matches the "StreetbutAddrInfo" naming that
		/// AddrUSCreateApplet searches for. The IDs must stay in step with the markup.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
		protected Welririx.UI.Web.Controls.EditBox StreetebPreDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebPostDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebStSub;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockPreDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockPostDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebCity;
		protected Welririx.UI.Web.Controls.EditBox StreetebState;
		protected Welririx.UI.Web.Controls.EditBox StreetebZip;
		/// <summary>
		/// AddrUSCreateApplet hides and disables this field by this exact ID.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;


		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit raises Init, so Page_Load is attached in
			// time.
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
