/*
 * Declares the server controls of an abstract address panel user control with street, block and
 * intersection fields, each split into pre-direction, street name, suffix and post-direction, plus
 * city, state and zip. ASP.NET binds each field to the markup control with the same ID. The class
 * adds no logic, so its load and text-changed handlers have empty bodies.
 */
using System;
using System.Web;
using System.Web.UI;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Common;
using Welririx.Security;
using Welririx.Location;

namespace Welririx.Property.AddressApplet
{
	/// <summary>
	///		Summary description for AddrPanelGBBlockCompact.
	/// </summary>
	public abstract class AddrPanelGBBlockCompact : System.Web.UI.UserControl
    {
        /// <summary>
        /// The eb-prefixed boxes cover the street address (number, directions, name, suffix), the
        /// intersecting street (Isect) and the block street, each with its own direction and suffix
        /// boxes.
        /// </summary>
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
        protected Button butAddrInfo;
        /// <summary>
        /// A second, parallel set of boxes carries a Block prefix on every name, including its own
        /// city, state, zip and compass direction box; each field binds only to the markup control
        /// with exactly its ID.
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
        protected Button btnAddrInfo;
        protected EditBox ebZip;

        private void Page_Load(object sender, System.EventArgs e)
		{

        
        }
        
		#region Web Form Designer generated code
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

        private void ebStNum_TextChanged(object sender, EventArgs e)
        {

        }
	}
}
