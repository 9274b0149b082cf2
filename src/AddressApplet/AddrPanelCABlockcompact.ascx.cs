/*
 * Declares the controls of an address panel as protected fields of an abstract UserControl that
 * the .ascx markup inherits; it holds no logic of its own. ASP.NET binds each field to the markup
 * control whose ID equals the field name, so renaming either side breaks the link and leaves the
 * field null. Next to the unprefixed boxes sits a Block-prefixed set that repeats most of them
 * under that prefix.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;

namespace Welririx.Property.AddressApplet
{
    abstract public class AddrPanelCABlockCompact : System.Web.UI.UserControl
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
        /// <summary>
        /// Only the Block-prefixed set has a compass box, BlockebCompassdir, and its own drop-down,
        /// BlockDropDownBox1.
        /// </summary>
        protected EditBox BlockebStNum;
        protected EditBox BlockebPreDir;
        protected EditBox BlockebStName;
        protected EditBox BlockebSuffix;
        protected EditBox BlockebPostDir;
        protected EditBox BlockebIsectPreDir;
        protected EditBox BlockebIsectStName;
        protected EditBox BlockebIsectSuffix;
        protected EditBox BlockebIsectPostDir;
        protected EditBox BlockebBlockPreDir;
        protected EditBox BlockebBlockStName;
        protected EditBox BlockebBlockSuffix;
        protected EditBox BlockebBlockPostDir;
        protected EditBox BlockebCity;
        protected EditBox BlockebState;
        protected EditBox BlockebZip;
        protected EditBox ebAddressLocation;
        protected DropDownBox BlockDropDownBox1;
        protected EditBox BlockebCompassdir;
        /// <summary>
        /// Both butAddrInfo and btnAddrInfo are declared; each is bound only when the markup has a
        /// control with that exact ID.
        /// </summary>
        protected Welririx.UI.Web.Controls.Button btnAddrInfo;
        protected EditBox ebZip;

        private void Page_Load(object sender, EventArgs e)
        {

        }


        #region Web Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Empty body, so a text change in ebStNum runs no code here.
        /// </summary>
        private void ebStNum_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion


    }
}
