using System;
using System.ComponentModel;

using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddressQtyGarbageServicePosFields.
	/// </summary>
	public class AddressQtyGarbageServicePosFields : System.Web.UI.UserControl
	{
		/// <summary>
		/// User control holding the quantity garbage service position fields.
		/// </summary>
		protected Welririx.UI.Web.Controls.GroupArea gaQtyGarbageServicePosField;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent hooks Page_Load and has to run before base.OnInit.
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
