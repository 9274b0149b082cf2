using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Connector;
using Welririx.Property;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddrAUBrowserSearchPanel.
	/// </summary>
	public class AddrAUBrowserSearchPanel : System.Web.UI.UserControl
	{
		/// <summary>
		/// The field names follow the "SearchEdit_Street" + eb* pattern that ConfigureSearchField
		/// in the browser search applet looks up and renames.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebStName;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebSuffix;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebCity;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebState;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetFlat;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebHouseNum;
		protected Welririx.UI.Web.Controls.Label Label1;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebPC;

		/// <summary>
		/// No load logic; the values are read by the applet, not by this control.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent is called before base.OnInit so that the Load handler is attached
		/// before any events are raised.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The base call raises the Init event once the handler setup is done.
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
		#endregion
	}
}
