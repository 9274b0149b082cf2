/*
 * Declares the controls of an address panel as protected fields of an abstract UserControl that
 * the .ascx markup inherits, with no logic of its own. ASP.NET binds each field to the markup
 * control whose ID equals its name; a field with no such control stays null. An Isect-prefixed set
 * repeats the unprefixed boxes under that prefix, and no field in either set is a StNum box.
 */
using System;
using System.Web.UI;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web;

namespace Welririx.Property.AddressApplet
{
    abstract public class AddrPanelCAIsectCompact : System.Web.UI.UserControl
    {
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
        /// The Isect-prefixed set runs from here to IsectebCompassdir and adds IsectDropDownBox1
        /// and a compass box that the unprefixed fields lack.
        /// </summary>
        protected EditBox IsectebPreDir;
        protected EditBox IsectebStName;
        protected EditBox IsectebSuffix;
        protected EditBox IsectebPostDir;
        protected EditBox IsectebIsectPreDir;
        protected EditBox IsectebIsectStName;
        protected EditBox IsectebIsectSuffix;
        protected EditBox IsectebIsectPostDir;
        protected EditBox IsectebBlockPreDir;
        protected EditBox IsectebBlockStName;
        protected EditBox IsectebBlockSuffix;
        protected EditBox IsectebBlockPostDir;
        protected EditBox IsectebCity;
        protected EditBox IsectebState;
        protected EditBox IsectebZip;
        protected EditBox ebAddressLocation;
        protected DropDownBox IsectDropDownBox1;
        protected EditBox IsectebCompassdir;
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

        #region Private Methods
        private void ebStNum_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion


    }
}
