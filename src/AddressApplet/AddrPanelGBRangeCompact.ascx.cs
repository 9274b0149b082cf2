/*
 * Declares the controls of a range-style compact address panel. It is an abstract code-behind base
 * that only the ASP.NET-generated control class can derive from. The plain eb-prefixed boxes split
 * an address into a main street, an intersecting street and a block street, with pre-direction,
 * name, suffix and post-direction parts, plus city, state and zip. The Range-prefixed set adds a
 * low and a high street number for a numbered range. The class also declares drop-downs, a group
 * box and two info buttons, with no logic beyond an empty handler.
 */
namespace Welririx.Property.AddressApplet
{
using System;
using Welririx.Core;
using Welririx.Core.Security;
using Welririx.Core.Authentication;
using Welririx.Core.SystemParameter;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

public abstract class AddrPanelGBRangeCompact : System.Web.UI.UserControl
{
	/// <summary>
	/// ebStNum holds the single street number for the plain set, and the Range set uses
	/// RangeebStNum with RangeebStNumHigh.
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

	//Dropdown Box controlsIitem
	protected Welririx.UI.Web.Controls.DropDownBox ddAddrType;
	protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
	protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
	protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
	protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;

		
	protected Welririx.UI.Web.Controls.EditBox EditBox1;
	//Groupbox controls
	protected Welririx.UI.Web.Controls.GroupBox gbAddr;

	//Button Controls
	protected Welririx.UI.Web.Controls.Button butAddrInfo;
		
	protected Welririx.UI.Web.Controls.EditBox EditBox2;
	/// <summary>
	/// RangeebStNum and RangeebStNumHigh hold the two ends of the number range. Together with the
	/// prefix, name, suffix and direction boxes, they describe a street range.
	/// </summary>
	protected Welririx.UI.Web.Controls.EditBox RangeebStNum;
	protected Welririx.UI.Web.Controls.EditBox RangeebStNumHigh;
	protected Welririx.UI.Web.Controls.EditBox RangeebPreDir;
	protected Welririx.UI.Web.Controls.EditBox RangeebSuffix;
	protected Welririx.UI.Web.Controls.EditBox RangeebPostDir;

	/// <summary>
	/// The Range-prefixed intersecting-street and block-street boxes mirror the plain eb-prefixed
	/// ones, so each panel set can hold a full address.
	/// </summary>
	protected Welririx.UI.Web.Controls.EditBox RangeebIsectPreDir;
	protected Welririx.UI.Web.Controls.EditBox RangeebIsectStName;
	protected Welririx.UI.Web.Controls.EditBox RangeebIsectSuffix;
	protected Welririx.UI.Web.Controls.EditBox RangeebIsectPostDir;

	protected Welririx.UI.Web.Controls.EditBox RangeebBlockPreDir;
	protected Welririx.UI.Web.Controls.EditBox RangeebBlockStName;
	protected Welririx.UI.Web.Controls.EditBox RangeebBlockSuffix;
	protected Welririx.UI.Web.Controls.EditBox RangeebBlockPostDir;
	/// <summary>
	/// The range set keeps its own city, state and zip boxes and drop-down, separate from ebCity,
	/// ebState and ebZip.
	/// </summary>
	protected Welririx.UI.Web.Controls.EditBox RangeebCity;
	protected Welririx.UI.Web.Controls.EditBox RangeebState;
	protected Welririx.UI.Web.Controls.EditBox RangeebZip;
	protected Welririx.UI.Web.Controls.DropDownBox RangeDropDownBox1;
	/// <summary>
	/// ebAddressLocation is one box alongside the split street fields.
	/// </summary>
	protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
	protected Welririx.UI.Web.Controls.EditBox RangeebStName;
	/// <summary>
	/// btnAddrInfo and butAddrInfo are separate fields that bind to different IDs.
	/// </summary>
	protected Welririx.UI.Web.Controls.Button btnAddrInfo;
	protected Welririx.UI.Web.Controls.EditBox ebZip;

		
	private void Page_Load(object sender, System.EventArgs e)
	{
		// Put user code to initialize the page here
	}
	
	/// <summary>
	/// InitializeComponent is empty, so nothing here attaches handlers to events.
	/// </summary>
	private void InitializeComponent()
	{    
	}
  
}

}
