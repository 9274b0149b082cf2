/*
 * Code-behind for an Australian block address view that holds no logic of its own. ASP.NET fills
 * its protected fields with the markup controls that have the same IDs. OnInit attaches the empty
 * Page_Load handler to Load and then runs the base initialisation.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Connector;
using Welririx.Property;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddrAUInfoBlock.
	/// </summary>
	public class AddrAUInfoBlock : System.Web.UI.UserControl
	{
		protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
		protected Welririx.UI.Web.Controls.EditBox StreetebStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockSuffix;
		/// <summary>
		/// StreetebCity and StreetebState end in "ebCity" and "ebState", the suffixes that the
		/// browser search applet's GetSearchParams matches with EndsWith. Keys built from these IDs
		/// would be picked up there. StreetebZip does not end in "ebPC", so it would not be read as
		/// a postal code.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox StreetebCity;
		protected Welririx.UI.Web.Controls.EditBox StreetebState;
		protected Welririx.UI.Web.Controls.EditBox StreetebZip;
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
		protected Welririx.UI.Web.Controls.EditBox EditBox1;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
