using System;
using System.ComponentModel;

using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddressCreateAddress.
	/// </summary>
	public class AddressCreateAddress : Welririx.UI.Web.Controls.Page
	{
		/// <summary>
		/// Page holding the address entry fields for creating an address, shown inside a tab pane.
		/// </summary>
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.TabPane tabViewer;
		protected Welririx.UI.Web.Controls.UserControlContainer uccAddressFields;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;



		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent must run before base.OnInit so Page_Load is hooked before the load
		/// phase.
		/// </summary>
		override protected void OnInit(EventArgs e)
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
