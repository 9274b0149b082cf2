using System;
using System.ComponentModel;

using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// User control holding the parcel easements grid on the address viewer relationships tab.
	/// </summary>
	public class AddressViewerTabRelationships : System.Web.UI.UserControl
	{
		protected Welririx.UI.Web.Controls.Grid gridParcelEasements;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}
		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent hooks Page_Load and must run before base.OnInit.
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
