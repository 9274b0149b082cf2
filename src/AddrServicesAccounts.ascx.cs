using System;
using Welririx.UI.Web.Services;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrServicesAccounts.
	/// </summary>
	public class AddrTabServicesAccounts : InfoViewerPage
	{
		/// <summary>
		/// Each field is bound to the markup control with the same ID; a rename must be made in
		/// both places.
		/// </summary>
		protected EditBox ebStopDate;
		protected GroupArea gaAccounts;
		protected Label lblMessage;
		protected Grid gdAccounts;
		protected GroupArea gaButtons;
		protected Button btContinue;
		protected Button btCancel;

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
			// Attaches the empty Page_Load handler before the base Init processing runs.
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
