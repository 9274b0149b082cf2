/*
 * Declares the controls of an intersection-style compact address panel. It is an abstract
 * code-behind base that only the ASP.NET-generated control class can derive from. It holds two
 * parallel sets of edit boxes: plain eb-prefixed ones and Isect-prefixed ones. Each set splits an
 * address into a main street, an intersecting street and a block street, with pre-direction, name,
 * suffix and post-direction parts, plus city, state and zip. The class also declares drop-downs
 * and their items, a group box, and two address-info buttons. There is no logic beyond empty
 * handlers.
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

public abstract class AddrPanelGBIsectCompact : System.Web.UI.UserControl
{
	/// <summary>
	/// The Block-prefixed boxes hold the block street's parts, and the Isect-prefixed boxes below
	/// them hold the intersecting street's parts.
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
	/// <summary>
	/// This Isect-prefixed set repeats the main, intersecting and block street fields. It has its
	/// own city, state, zip, drop-down and compass box.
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
	/// ebAddressLocation is a single box alongside the split street fields.
	/// </summary>
	protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
	protected Welririx.UI.Web.Controls.DropDownBox IsectDropDownBox1;
	protected Welririx.UI.Web.Controls.EditBox IsectebCompassdir;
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
  

	/// <summary>
	/// This handler has no body, so attaching it to an event has no effect.
	/// </summary>
	private void ebStNum_TextChanged(object sender, System.EventArgs e)
	{

	}
  
}

}
