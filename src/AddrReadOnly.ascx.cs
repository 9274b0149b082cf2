using System;
using System.Diagnostics.CodeAnalysis;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrReadOnly.
	/// </summary>
	public class AddrAUAddrOnlyReadOnly : System.Web.UI.UserControl
	{
		/// <summary>
		/// Field names must match the control IDs in AddrAUAddrOnlyReadOnly.ascx to be bound.
		/// </summary>
		protected GroupBox GroupBox1;
		protected EditBox StreetebFlat;
		protected EditBox StreetebStNum;
		protected EditBox StreetebStName;
		protected EditBox StreetebSuffix;
		protected Label Label1;
		protected EditBox StreetebCity;
		protected EditBox StreetebState;
		protected EditBox StreetebZip;
		protected EditBox EditBox1;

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
