using System;
using System.ComponentModel;

using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// User control holding the parcel easements grid on the create-address relationships tab.
	/// </summary>
	public class AddressCreateTabRelationships : System.Web.UI.UserControl
	{
		protected Welririx.UI.Web.Controls.Grid gridParcelEasements;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}
		#region Web Form Designer generated code
		/// <summary>
		/// The Load handler has to be wired here, before base.OnInit, or Page_Load never runs.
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
