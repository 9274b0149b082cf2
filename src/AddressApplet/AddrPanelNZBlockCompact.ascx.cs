/*
 * Code-behind base for a compact block address panel. It holds protected fields for the controls
 * the markup declares, grouped by prefix: unprefixed eb fields, Block-prefixed fields with pre-
 * and post-direction, intersection and block street parts, and dropdowns with three items.
 * Page_Load, InitializeComponent and ebStNum_TextChanged have empty bodies, so the class itself
 * adds no behaviour. ASP.NET fills each field from the control with the matching ID.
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
	/// Because the class is abstract, it can only be used through a derived class, such as the
	/// class that ASP.NET generates from markup that inherits it.
	/// </summary>
	public abstract class AddrPanelNZBlockCompact : System.Web.UI.UserControl {
        
        #region web controls
		/// <summary>
		/// A field is assigned only when a control with the same ID and a compatible type exists in
		/// the markup; otherwise it stays null. The fields must stay protected or public so the
		/// derived class can set them.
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
		/// ddAddrType, DropDownBox1 and the three DropDownItem fields bind the same way; an item
		/// field is set only if the markup gives that item a matching ID.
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
        /// The Block-prefixed set repeats most of the unprefixed fields under a distinct ID prefix,
        /// so both sets can exist in the same control without their IDs clashing.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox BlockebStNum;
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
        /// <summary>
        /// ebAddressLocation and btnAddrInfo below match IDs that the create applet's
        /// Rule_AddrPanelDropdown hides and disables when found. butAddrInfo does not match any ID
        /// that method looks up.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        protected Welririx.UI.Web.Controls.DropDownBox BlockDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox BlockebCompassdir;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.EditBox ebZip;
        #endregion

        #region Rules
    	private void Page_Load(object sender, System.EventArgs e) {
		}
        #endregion 

        #region Web Form Designer generated code
    	/// <summary>
    	/// Empty, so it registers no event handlers.
    	/// </summary>
    	private void InitializeComponent() {
		}
    
        #endregion 

        /// <summary>
        /// The body is empty, so nothing happens when this runs.
        /// </summary>
        private void ebStNum_TextChanged(object sender, EventArgs e) {
        }
	}
}
