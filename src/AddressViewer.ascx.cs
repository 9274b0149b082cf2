using System;
using System.Diagnostics.CodeAnalysis;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Metadata;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Services;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddressViewer.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class AddrNZViewer : InfoViewerPage
	{
		/// <summary>
		/// These fields are bound to the controls with the same IDs in the markup, so renaming one
		/// breaks that binding.
		/// </summary>
		protected NavigationBar NavigationBar1;
		protected DropDownBox StreetDropDownBox1;
		protected EditBox EditBox2;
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
		protected EditBox ebAddressLocation;
		protected Label Label1;
		protected EditBox EditBox1;
		protected TabPane tabViewer;
		protected TabPage tabPage1;
		protected GroupBox gbAddr;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code

		/// <summary>
		///		This call is required by the ASP.NET Web Form Designer.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			// Only the Load handler is attached here. Load fires after Init, so this call's place
			// relative to base.OnInit does not change when it runs.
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
