/*
 * Declares the server controls of a compact panel for an address block record, with no state or
 * logic of its own. ASP.NET assigns each protected field the control from the panel's markup whose
 * ID matches the field's name. The fields form a bare set of street, intersection, block, city,
 * state and zip boxes plus a parallel Block-prefixed set. The load, setup and text-change methods
 * all have empty bodies.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Utility;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

/**
 * Description: This class controls the behavior of panel for AU Address Block record.
 */
namespace Welririx.Property.AddressApplet
{
	/// <summary>
	/// Being abstract, the class is used only through a derived class, such as the one ASP.NET
	/// builds from the panel's markup, and that derived class is what assigns the fields below.
	/// </summary>
	public abstract class AddrPanelAUBlockCompact : System.Web.UI.UserControl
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
        /// ddAddrType and DropDownBox1 are separate drop-downs, and the three dropDownItem fields
        /// bind only if the markup gives its items those exact IDs.
        /// </summary>
        protected Welririx.UI.Web.Controls.DropDownBox ddAddrType;
        protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
        protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
        protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
        protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
        protected Welririx.UI.Web.Controls.EditBox EditBox1;
        protected Welririx.UI.Web.Controls.GroupBox gbAddr;
        protected Welririx.UI.Web.Controls.Button butAddrInfo;
        /// <summary>
        /// The Block-prefixed boxes mirror the bare set and add a compass direction box. Binding is
        /// by exact name, so a markup ID change must keep the prefix.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox BlockebStNum;
        protected Welririx.UI.Web.Controls.EditBox BlockebPreDir;
        protected Welririx.UI.Web.Controls.EditBox BlockebStName;
        protected Welririx.UI.Web.Controls.EditBox BlockebSuffix;
        protected Welririx.UI.Web.Controls.EditBox BlockebPostDir;
        protected Welririx.UI.Web.Controls.EditBox BlockebIsectPreDir;
        protected Welririx.UI.Web.Controls.EditBox BlockebIsectStName;
        protected Welririx.UI.Web.Controls.EditBox BlockebIsectSuffix;
        protected Welririx.UI.Web.Controls.EditBox BlockebIsectPostDir;
        protected Welririx.UI.Web.Controls.EditBox BlockebBlockPreDir;
        protected Welririx.UI.Web.Controls.EditBox BlockebBlockStName;
        protected Welririx.UI.Web.Controls.EditBox BlockebBlockSuffix;
        protected Welririx.UI.Web.Controls.EditBox BlockebBlockPostDir;
        protected Welririx.UI.Web.Controls.EditBox BlockebCity;
        protected Welririx.UI.Web.Controls.EditBox BlockebState;
        protected Welririx.UI.Web.Controls.EditBox BlockebZip;
        protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        protected Welririx.UI.Web.Controls.DropDownBox BlockDropDownBox1;
        protected Welririx.UI.Web.Controls.EditBox BlockebCompassdir;
        /// <summary>
        /// btnAddrInfo and butAddrInfo are separate fields, and each binds only to a markup control
        /// with its own exact ID.
        /// </summary>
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

        /// <summary>
        /// Its body is empty, so raising it changes no field or value on the panel.
        /// </summary>
        private void ebStNum_TextChanged(object sender, System.EventArgs e)
        {

        }


        
	}
	
}
