/*
 * Declares protected references to the controls of a US range address entry panel, and every
 * method body here is empty. One set of fields is unprefixed eb* boxes with an address-type
 * drop-down. The other is Range-prefixed boxes that add a second, high street number to the
 * street, intersection and block street parts, city, state and zip. ASP.NET binds each field to
 * the markup control with the same ID, leaving it null when none matches.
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
	///		Summary description for AddrPanelUSRange.
	/// </summary>
	public abstract class AddrPanelUSRange : System.Web.UI.UserControl {
			    #region Web Form Designer Generated Variables

		/// <summary>
		/// The unprefixed set has a single street number box and splits each street into
		/// pre-direction, name, suffix and post-direction.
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
		/// only declared, and no code here fills or reads either list.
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
		/// EditBox2 sits beside EditBox1 with no code here that reads either box.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox EditBox2;
		/// <summary>
		/// RangeebStNum and RangeebStNumHigh are the two number boxes of the prefixed set, and
		/// neither set declares a compass direction box.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox RangeebStNum;
		protected Welririx.UI.Web.Controls.EditBox RangeebStNumHigh;
		protected Welririx.UI.Web.Controls.EditBox RangeebPreDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebSuffix;
		protected Welririx.UI.Web.Controls.EditBox RangeebPostDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox RangeebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox RangeebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebBlockPreDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox RangeebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox RangeebBlockPostDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebCity;
		protected Welririx.UI.Web.Controls.EditBox RangeebState;
		protected Welririx.UI.Web.Controls.EditBox RangeebZip;
		protected Welririx.UI.Web.Controls.DropDownBox RangeDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
		/// <summary>
		/// Declared after the other Range fields, yet still bound by ID. RangeebStName is also
		/// named by the applet's street-name lookup, so its ID must not change on its own.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox RangeebStName;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
            #endregion
		/// <summary>
		/// The short type name resolves through the Welririx.UI.Web.Controls import to the same
		/// EditBox type as the fields in the region.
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
		/// The body is empty and registers no handlers, and this class defines no text-changed
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
		#region Custom Code
		#endregion
	}
}
