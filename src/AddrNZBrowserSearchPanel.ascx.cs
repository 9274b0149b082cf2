using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.UI.Web;
using Welririx.UI.Web.Configuration;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrNZBrowserSearchPanel.
	/// </summary>
	public partial class AddrNZBrowserSearchPanel : System.Web.UI.UserControl
	{

		#region Web Form Designer generated code
		
		override protected void OnInit( EventArgs e )
		{
			// Load is hooked before base.OnInit runs, so the handler is attached before the base
			// init step.
			InitializeComponent();
			base.OnInit( e );
		}
		
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Page_Load(System.Object sender, System.EventArgs e)
		{

		}
	}
}
