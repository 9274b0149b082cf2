/*
 * Abstract user control that declares the controls of a US street address panel. An unprefixed set
 * of edit boxes covers the street number, the main, intersection and block street parts, a sub
 * field, city, state and zip. A Street-prefixed set repeats those parts and has its own drop-down.
 * An address type drop-down with three items, a location box, a group box and two buttons complete
 * it. ASP.NET fills each field from the control of the same ID in the inheriting markup.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using Welririx.Core.Collections;
using Welririx.Core;
using Welririx.Core.Localization;
using Welririx.Property.AddressWeb;
using Welririx.Property;
using Welririx.Core.Business;
using Welririx.Core.Types;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Search;


namespace Welririx.Property.AddressApplet
{
	public abstract class AddrPanelUSStreet : System.Web.UI.UserControl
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
		/// Three DropDownItem fields are declared next to ddAddrType and DropDownBox1. The markup,
		/// not this class, sets which box holds them.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox ddAddrType;
		protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
		protected Welririx.UI.Web.Controls.Button butAddrInfo;
		/// <summary>
		/// ebStSub is declared apart from the other unprefixed street fields. Declaration order has
		/// no effect on binding.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebStSub;
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
		/// <summary>
		/// The Street-prefixed boxes mirror the unprefixed ones, with StreetebPreDir declared last.
		/// Each one needs its own unique control ID in the markup.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
		protected Welririx.UI.Web.Controls.EditBox StreetebStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebPostDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebStSub;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockPreDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox StreetebBlockPostDir;
		protected Welririx.UI.Web.Controls.EditBox StreetebCity;
		protected Welririx.UI.Web.Controls.EditBox StreetebState;
		protected Welririx.UI.Web.Controls.EditBox StreetebZip;
		protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox StreetebPreDir;
		/// <summary>
		/// btnAddrInfo is a second button field, separate from butAddrInfo.
		/// </summary>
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
