/*
 * Code-behind base for a compact range address panel. It holds protected fields by prefix:
 * unprefixed eb fields, a Range-prefixed set that includes low and high street number boxes,
 * StreetebStNumTo, and dropdowns with three items. Page_Load and InitializeComponent are empty, so
 * the class carries controls but no behaviour of its own. ASP.NET fills each field from the markup
 * control whose ID matches.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Data;
using Welririx.Logging;
using Welririx.UI.Web.Controls;

namespace Welririx.Property.AddressApplet {
	/// <summary>
	/// As an abstract class it can only be used through a derived class, such as the one ASP.NET
	/// generates from markup that inherits it.
	/// </summary>
	public abstract class AddrPanelNZRangeCompact : System.Web.UI.UserControl{
        
        #region web controls
		/// <summary>
		/// A field gets a control only when the markup declares one with the same ID and a
		/// compatible type; otherwise it stays null. The fields must be protected or public to be
		/// assigned.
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
		protected Welririx.UI.Web.Controls.DropDownBox ddAddrType;
		protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
		/// <summary>
		/// Each dropdown item field is filled only if the markup gives that item a matching ID.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
		protected Welririx.UI.Web.Controls.EditBox StreetebStNumTo;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
		protected Welririx.UI.Web.Controls.Button butAddrInfo;
		protected Welririx.UI.Web.Controls.EditBox EditBox2;
        /// <summary>
        /// The Range prefix keeps these IDs distinct from the unprefixed fields in the same
        /// control. RangeebStNum and RangeebStNumHigh give the range two number boxes, where the
        /// other compact panels have one.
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
        /// <summary>
        /// ebAddressLocation and btnAddrInfo match IDs that the create applet's
        /// Rule_AddrPanelDropdown hides and disables when found. butAddrInfo is not looked up by
        /// that method.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        protected Welririx.UI.Web.Controls.EditBox RangeebStName;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.EditBox ebZip;
        #endregion

        #region Rules
    	private void Page_Load(object sender, System.EventArgs e) {
		}
        #endregion 

        #region Web Form Designer generated code
    	/// <summary>
    	/// The body is empty, so no event handlers are registered here.
    	/// </summary>
    	private void InitializeComponent() {
		}
    
        #endregion 

	}
}
