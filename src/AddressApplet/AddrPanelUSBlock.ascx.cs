/*
 * Declares protected references to the controls of a US block address entry panel, and every
 * method body here is empty. It carries two sets of address fields. The first is unprefixed eb*
 * edit boxes with an address-type drop-down. The second is Block-prefixed edit boxes for the
 * street, intersection and block street parts plus city, state, zip and compass direction. ASP.NET
 * assigns each field the markup control with the same ID, and a field with no matching control
 * stays null.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Welririx.Common;
using Welririx.UI.Web;
using Welririx.Core;
using System.Data.Common;
using Welririx.Core.Diagnostics;
using Welririx.Common.BusinessLogic;
using Welririx.UI.Web.Controls;
using Welririx.Property;



namespace Welririx.Property.AddressApplet
{
	/// <summary>
	///		Summary description for AddrPanelUSBlock.
	/// </summary>
	public abstract class AddrPanelUSBlock : System.Web.UI.UserControl
	{
			    #region Web Form Designer Generated Variables

		/// <summary>
		/// The unprefixed fields split a street into pre-direction, name, suffix and
		/// post-direction, with separate groups for the intersecting street and the block street.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebStNum;
		protected Welririx.UI.Web.Controls.EditBox ebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox ebBlockPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox ebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebCity;
		protected Welririx.UI.Web.Controls.EditBox ebState;
		protected Welririx.UI.Web.Controls.EditBox ebPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebStName;
		protected Welririx.UI.Web.Controls.EditBox ebSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebBlockPostDir;
		/// <summary>
		/// ddAddrType and DropDownBox1 are separate drop-downs. The three DropDownItem fields are
		/// declared alongside them, and no code here fills or reads either list.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox ddAddrType;
		protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
		protected Welririx.UI.Web.Controls.EditBox EditBox1;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
		protected Welririx.UI.Web.Controls.Button butAddrInfo;
		/// <summary>
		/// Control IDs must be unique within one naming container, so the Block prefix keeps these
		/// apart from the unprefixed fields for the same parts. BlockebStName must keep that exact
		/// ID for the applet's street-name lookup.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox BlockebPreDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebStName;
		protected Welririx.UI.Web.Controls.EditBox BlockebSuffix;
		protected Welririx.UI.Web.Controls.EditBox BlockebPostDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox BlockebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox BlockebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebBlockPreDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox BlockebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox BlockebBlockPostDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebCity;
		protected Welririx.UI.Web.Controls.EditBox BlockebState;
		protected Welririx.UI.Web.Controls.EditBox BlockebZip;
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
		/// <summary>
		/// BlockDropDownBox1 and BlockebCompassdir belong to the prefixed set; the unprefixed set
		/// has no compass direction box.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox BlockDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox BlockebCompassdir;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
            #endregion
		/// <summary>
		/// Declared outside the region with the short type name, which resolves through the
		/// Welririx.UI.Web.Controls import to the same EditBox type as the fields above.
		/// </summary>
		protected EditBox ebZip;
		#region event handler

		/// <summary>
		/// The body is empty, so loading the panel runs no code from this class.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
		#region Web Form Designer generated code
		/// <summary>
		/// The body is empty and registers no handlers.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
		#region Custom Code
		#endregion


		/// <summary>
		/// The handler body is empty, so a change to the street number text runs no code here.
		/// </summary>
		private void ebStNum_TextChanged(object sender, System.EventArgs e)
		{
		}
	}
}
