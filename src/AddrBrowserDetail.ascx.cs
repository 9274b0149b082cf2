using System;
using System.Diagnostics.CodeAnalysis;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Metadata;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Services;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrBrowserDetail.
	/// </summary>
	public class AddrAUBrowserDetailPanel : System.Web.UI.UserControl
	{
		/// <summary>
		/// EditBox11 and Editbox11 are separate fields because C# names are case-sensitive, and
		/// each binds to its own control ID.
		/// </summary>
		protected EditBox EditBox11;
		protected EditBox EditBox2;
		protected EditBox EditBox4;
		protected EditBox EditBox7;
		protected EditBox EditBox8;
		protected EditBox EditBox6;
		protected EditBox EditBox3;
		protected EditBox EditBox5;
		protected EditBox EditBox9;
		protected EditBox EditBox10;
		protected GroupBox gbAddr;
		protected DropDownBox StreetDropDownBox1;
		protected EditBox Editbox11;
		protected EditBox StreetebStNum;
		protected EditBox StreetebStName;
		protected EditBox StreetebSuffix;
		protected EditBox StreetebIsectStName;
		protected EditBox StreetebIsectSuffix;
		protected EditBox StreetebBlockStName;
		protected EditBox StreetebBlockSuffix;
		protected EditBox StreetebCity;
		protected EditBox StreetebState;
		protected EditBox StreetebZip;
		protected Label Label1;
		protected EditBox EditBox12;
		protected EditBox EditBox1;
		
		#region Web Form Designer generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		///		This call is required by the ASP.NET Web Form Designer.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			// Attaches the empty Page_Load handler before base Init processing. This panel's
			// fields are driven by the browser detail applet.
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
