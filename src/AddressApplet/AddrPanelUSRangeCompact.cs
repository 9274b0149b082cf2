/*
 * Abstract user control that declares the controls of a compact US address panel with a range
 * form. It holds two sets of edit boxes. The unprefixed set covers the street number, the main,
 * intersection and block street parts, city, state and zip. The Range-prefixed set adds
 * RangeebStNumHigh and has its own drop-down. An address type drop-down with three items, a
 * location box, a group box and two buttons complete it. ASP.NET fills each field from the control
 * of the same ID in the inheriting markup, and the class adds no logic.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using Welririx.Core.Collections;
using Welririx.Core;
using Welririx.Core.Localization;
using Welririx.Property;
using Welririx.Core.Business;
using Welririx.Property.AddressWeb;
using Welririx.Core.Types;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Search;


namespace Welririx.Property.AddressApplet
{
	public abstract class AddrPanelUSRangeCompact : System.Web.UI.UserControl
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
		/// <summary>
		/// The markup decides which drop-down owns dropDownItem1 to dropDownItem3. This class does
		/// not add them to ddAddrType or DropDownBox1.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox ddAddrType;
		protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
		protected Welririx.UI.Web.Controls.EditBox EditBox1;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
		/// <summary>
		/// butAddrInfo and btnAddrInfo are two distinct button fields, and each matches a different
		/// control ID.
		/// </summary>
		protected Welririx.UI.Web.Controls.Button butAddrInfo;
		protected Welririx.UI.Web.Controls.EditBox EditBox2;
		/// <summary>
		/// Range-prefixed boxes. This set has no sub field, and RangeebStName is declared last,
		/// after the drop-down and the location box. Declaration order has no effect on binding by
		/// ID.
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
		protected Welririx.UI.Web.Controls.EditBox RangeebStName;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.EditBox ebZip;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}


		private void InitializeComponent()
		{    

		}
	}
}
