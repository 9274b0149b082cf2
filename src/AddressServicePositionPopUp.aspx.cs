/*
 * Declares the server controls of a service position popup page: the form, a group area, and a
 * navigation bar with previous, next and save buttons plus three generically named ones. The page
 * has no logic, and Page_Load is empty.
 */
using System;

using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddressServicePositionPopUp.
	/// </summary>
	public class AddressServicePositionPopUp : Welririx.UI.Web.Controls.InfoViewerPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Welririx.UI.Web.Controls.GroupArea gaAddressServicePositionPopup;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBarSP;
		protected Welririx.UI.Web.Controls.Button Button1SP;
		protected Welririx.UI.Web.Controls.Button Button2SP;
		protected Welririx.UI.Web.Controls.Button btnPreviousSP;
		protected Welririx.UI.Web.Controls.Button btnNextSP;
		protected Welririx.UI.Web.Controls.Button Button3SP;
		protected Welririx.UI.Web.Controls.Button btnSaveSP;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
