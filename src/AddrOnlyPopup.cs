/*
 * Abstract user control that only declares its child controls: edit boxes for the parts of an
 * address, a search grid layout, a group box and a grid. ASP.NET fills each protected field with
 * the control of the same ID from the markup that inherits this class.
 */
using System;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	public abstract class AddrOnlyPopup : System.Web.UI.UserControl
	{
		/// <summary>
		/// A field whose name matches no control ID in the markup stays null.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebStNum;
		protected Welririx.UI.Web.Controls.EditBox ebPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebStName;
		protected Welririx.UI.Web.Controls.EditBox ebSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebStSub;
		protected Welririx.UI.Web.Controls.EditBox ebCity;
		protected Welririx.UI.Web.Controls.EditBox ebState;
		protected Welririx.UI.Web.Controls.EditBox ebZip;
		protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Welririx.UI.Web.Controls.Grid Grid1;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}

		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "Address_Popup";
		}
		#endregion
	}
}
