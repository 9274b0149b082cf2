/*
 * An ASP.NET page, titled "Select Address" and shown without a menu, whose code-behind holds only
 * control fields and setup. OnInit calls InitializeComponent to set those header options and
 * attach Page_Load, and Page_Load is empty.
 */
namespace Welririx.Property
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Welririx.Common;
	using Welririx.Core;

	
	using Welririx.BusinessObject;
	using Welririx.Common.BusinessObjects;
	using Welririx.Process;
	using Welririx.Query;
	using Welririx.User;
	using Welririx.Foundation;
	using Welririx.UI.Foundation;
	using Welririx.UI.Web.Controls;

	public class AddressValid : Welririx.UI.Web.Controls.Page
	{
		

		
		
		/// <summary>
		/// ASP.NET assigns these protected fields from controls with matching IDs in the page
		/// markup; nothing in this code-behind reads them.
		/// </summary>
		protected Welririx.UI.Web.Controls.Button Button1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn1;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn2;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn3;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn4;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn5;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn6;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.Button button3;
		protected Welririx.UI.Web.Controls.SubProcessBox SubProcessBox1;
		protected Welririx.UI.Web.Controls.Grid Grid1;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Welririx.UI.Web.Controls.GridColumn gridColumn7;

		/// <summary>
		/// Attached to Load in InitializeComponent; because the body is empty, loading runs no
		/// page-specific code.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs first, so HasMenu, HeaderTitle and the Load handler are set
			// before the base page's Init processing.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.HasMenu = false;
			this.HeaderTitle = "Select Address";
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
