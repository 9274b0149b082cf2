/*
 * Code-behind base for a compact intersection address panel. It declares protected fields grouped
 * by prefix: unprefixed eb fields, an Isect-prefixed set with direction, street, intersection,
 * block, city, state and zip boxes, and dropdowns with three items. Its Page_Load,
 * InitializeComponent and ebStNum_TextChanged bodies are empty. ASP.NET assigns each field from
 * the markup control with the matching ID.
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
	/// Being abstract, the class can only be used through a derived class, such as the one ASP.NET
	/// generates from markup that inherits it.
	/// </summary>
	public abstract class AddrPanelNZIsectCompact : System.Web.UI.UserControl{
        #region web controls
		/// <summary>
		/// Each field is set only if the markup holds a control with the same ID and a compatible
		/// type; otherwise it stays null. The fields must stay protected or public for that
		/// assignment.
		/// </summary>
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
		/// The dropdown item fields are filled only when the markup gives those items matching IDs.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox ddAddrType;
		protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
		protected Welririx.UI.Web.Controls.EditBox StreetebInsectCompass;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
		protected Welririx.UI.Web.Controls.Button butAddrInfo;
        /// <summary>
        /// The Isect prefix keeps these IDs apart from the unprefixed ones, so both sets can live
        /// in one control. Unlike the block and range versions, neither set has a street number
        /// field.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox IsectebPreDir;
        protected Welririx.UI.Web.Controls.EditBox IsectebStName;
        protected Welririx.UI.Web.Controls.EditBox IsectebSuffix;
        protected Welririx.UI.Web.Controls.EditBox IsectebPostDir;
        protected Welririx.UI.Web.Controls.EditBox IsectebIsectPreDir;
        protected Welririx.UI.Web.Controls.EditBox IsectebIsectStName;
        protected Welririx.UI.Web.Controls.EditBox IsectebIsectSuffix;
        protected Welririx.UI.Web.Controls.EditBox IsectebIsectPostDir;
        protected Welririx.UI.Web.Controls.EditBox IsectebBlockPreDir;
        protected Welririx.UI.Web.Controls.EditBox IsectebBlockStName;
        protected Welririx.UI.Web.Controls.EditBox IsectebBlockSuffix;
        protected Welririx.UI.Web.Controls.EditBox IsectebBlockPostDir;
        protected Welririx.UI.Web.Controls.EditBox IsectebCity;
        protected Welririx.UI.Web.Controls.EditBox IsectebState;
        protected Welririx.UI.Web.Controls.EditBox IsectebZip;
        /// <summary>
        /// ebAddressLocation and btnAddrInfo match IDs that the create applet's
        /// Rule_AddrPanelDropdown finds, hides and disables. butAddrInfo is not one of them.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        protected Welririx.UI.Web.Controls.DropDownBox IsectDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox IsectebCompassdir;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.EditBox ebZip;
        #endregion

        #region Rules
    	private void Page_Load(object sender, System.EventArgs e) {
		}
        #endregion 

        #region Web Form Designer generated code
    	/// <summary>
    	/// Empty, so it wires no handlers.
    	/// </summary>
    	private void InitializeComponent() {
		}

        #endregion 

        /// <summary>
        /// The body is empty, so running this changes nothing.
        /// </summary>
        private void ebStNum_TextChanged(object sender, EventArgs e) {
        }

    
	}
}
