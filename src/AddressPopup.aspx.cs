namespace Welririx.Property
{
	using System;

	using Welririx.UI.Web.Controls;

	/// <summary>
	/// Asset Position popup window.
	/// </summary>
	public partial class AddressPositionPopup : Welririx.UI.Web.Controls.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// InitializeComponent must run before base.OnInit so that Page_Load is attached before the
		/// Load event fires.
		/// </summary>
		override protected void OnInit(System.EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			// DO NOT MODIFY the contents of this method with the code editor.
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
	}
}
