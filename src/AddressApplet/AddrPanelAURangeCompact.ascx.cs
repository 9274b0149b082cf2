/*
 * Declares the server controls of a compact panel for an address range record, with no state or
 * logic of its own. ASP.NET assigns each protected field the control from the panel's markup whose
 * ID matches the field's name. Besides the bare set of street, intersection, block, city, state
 * and zip boxes, a Range-prefixed set carries the record's fields, including two street number
 * boxes, one marked High. The load and setup methods have empty bodies.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Utility;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

/**
 * Description: This class controls the behavior of panel for AU Address Range record.
 */
namespace Welririx.Property.AddressApplet
{
	/// <summary>
	/// Being abstract, the class is used only through a derived class, such as the one ASP.NET
	/// builds from the panel's markup, and that derived class is what assigns the fields below.
	/// </summary>
	public abstract class AddrPanelAURangeCompact : System.Web.UI.UserControl
	{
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
        protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
        protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
        protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
        protected Welririx.UI.Web.Controls.EditBox EditBox1;
        protected Welririx.UI.Web.Controls.GroupBox gbAddr;
        protected Welririx.UI.Web.Controls.Button butAddrInfo;
        protected Welririx.UI.Web.Controls.EditBox EditBox2;
        /// <summary>
        /// RangeebStNum and RangeebStNumHigh are two distinct boxes, the second marked High, so
        /// markup must give each its own exact ID for both to be bound.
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
        /// <summary>
        /// Unlike the Block and Isect panels, the Range set has no compass direction box, and its
        /// drop-down is RangeDropDownBox1.
        /// </summary>
        protected Welririx.UI.Web.Controls.DropDownBox RangeDropDownBox1;
        protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        protected Welririx.UI.Web.Controls.EditBox RangeebStName;
        protected Welririx.UI.Web.Controls.Button btnAddrInfo;
        protected Welririx.UI.Web.Controls.EditBox ebZip;


        /// <summary>
        /// Its body is empty, so loading the panel runs no code from this class.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code

		private void InitializeComponent()
		{

		}
		#endregion


        
	}
	
}
