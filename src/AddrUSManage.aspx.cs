using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Common;
using Welririx.Core.Security;

using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// Page class for the Address Applet.
	/// </summary>
	public class AddrUSManage : Welririx.UI.Web.Controls.Page
	{
		#region Web Form Designer Generated Variables

		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn1;
		/// <summary>
		/// grdIndex must keep this ID, because AddrUSManageApplet finds it by the name "grdIndex"
		/// to load the # to Z index.
		/// </summary>
		protected Welririx.UI.Web.Controls.Grid grdIndex;
		protected Welririx.UI.Web.Controls.Grid grdStreetName;
		protected Welririx.UI.Web.Controls.GroupBox gbSearchStreet;
		protected Welririx.UI.Web.Controls.Grid grdAddresses;
		protected Welririx.UI.Web.Controls.GroupBox gbAddresses;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn2;
		#endregion

		#region event handler
		/// <summary>
		/// No load logic is needed here; AddrUSManageApplet fills the grids.
		/// </summary>
		private void Page_Load(object sender, EventArgs e)
		{
		}
		#endregion

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Load handler is attached before
			// Load fires.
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
