/*
 * Declares the controls of an address panel as protected fields of an abstract UserControl that
 * the .ascx markup inherits, with no logic of its own. ASP.NET binds each field to the markup
 * control whose ID equals its name, leaving it null when no such control exists. A Range-prefixed
 * set repeats the unprefixed boxes under that prefix and, alone among the panels, adds a second
 * StNum box, RangeebStNumHigh.
 */
using System;
using System.Web.UI;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web;

namespace Welririx.Property.AddressApplet
{
    abstract public class AddrPanelCARangeCompact : System.Web.UI.UserControl
    {
        protected EditBox ebStNum;
        protected EditBox ebBlockSuffix;
        protected EditBox ebBlockStName;
        protected EditBox ebBlockPreDir;
        protected EditBox ebIsectPostDir;
        protected EditBox ebIsectSuffix;
        protected EditBox ebIsectStName;
        protected EditBox ebIsectPreDir;
        protected EditBox ebPreDir;
        protected EditBox ebCity;
        protected EditBox ebState;
        protected EditBox ebPostDir;
        protected EditBox ebStName;
        protected EditBox ebSuffix;
        protected EditBox ebBlockPostDir;
        protected DropDownBox ddAddrType;
        protected DropDownBox DropDownBox1;
        protected DropDownItem dropDownItem1;
        protected DropDownItem dropDownItem2;
        protected DropDownItem dropDownItem3;
        protected EditBox EditBox1;
        protected GroupBox gbAddr;
        protected Welririx.UI.Web.Controls.Button butAddrInfo;
        protected EditBox EditBox2;
        /// <summary>
        /// RangeebStNum and RangeebStNumHigh are the pair of StNum boxes; no unprefixed field has a
        /// High counterpart.
        /// </summary>
        protected EditBox RangeebStNum;
        protected EditBox RangeebStNumHigh;
        protected EditBox RangeebPreDir;
        protected EditBox RangeebSuffix;
        protected EditBox RangeebPostDir;
        protected EditBox RangeebIsectPreDir;
        protected EditBox RangeebIsectStName;
        protected EditBox RangeebIsectSuffix;
        protected EditBox RangeebIsectPostDir;
        protected EditBox RangeebBlockPreDir;
        protected EditBox RangeebBlockStName;
        protected EditBox RangeebBlockSuffix;
        protected EditBox RangeebBlockPostDir;
        protected EditBox RangeebCity;
        protected EditBox RangeebState;
        protected EditBox RangeebZip;
        protected DropDownBox RangeDropDownBox1;
        protected EditBox ebAddressLocation;
        protected EditBox RangeebStName;
        protected Welririx.UI.Web.Controls.Button btnAddrInfo;
        protected EditBox ebZip;

        /// <summary>
        /// Empty body, so loading the panel sets nothing on these fields.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {

        }


        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
