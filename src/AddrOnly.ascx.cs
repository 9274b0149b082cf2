using System;
using System.Diagnostics.CodeAnalysis;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Metadata;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Services;

namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrOnly.
	/// </summary>
	public class AddrAUAddrOnly : System.Web.UI.UserControl
	{
		/// <summary>
		/// Field names must match the control IDs in AddrAUAddrOnly.ascx to be bound.
		/// </summary>
		protected Label Label1;
		protected EditBox StreetebSuffix;
		protected EditBox StreetebStName;
		protected EditBox StreetebStNum;
		protected EditBox StreetebZip;
		protected EditBox StreetebState;
		protected EditBox StreetebFlat;
		protected EditBox StreetebCity;

		#region Web Form Designer generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		///		This call is required by the ASP.NET Web .NET Form Designer.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			// Attaches the empty Page_Load handler; this control holds no logic of its own.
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
