using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Utility;
using Welririx.UI.Web;

/**
 * Description: This class controls the behavior of panel for search panel AU.
 */
namespace Welririx.Property
{
	/// <summary>
	/// Code-behind for the AU address search panel. It has no behaviour beyond the standard
	/// user-control lifecycle.
	/// </summary>
	public abstract class AddrAUSearchPanel : System.Web.UI.UserControl
	{
		
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so any handlers it attaches are in place
			// when the Init event fires.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		
	}
	
}
