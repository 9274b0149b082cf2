/*
 * Declares the server controls of a compact panel for an address intersection record, with no
 * state or logic of its own. ASP.NET assigns each protected field the control from the panel's
 * markup whose ID matches the field's name. The fields form a bare set of street, intersection,
 * block, city, state and zip boxes plus a parallel Isect-prefixed set. The load, setup and
 * text-change methods all have empty bodies.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Utility;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

/**
 * Description: This class controls the behavior of panel for AU Address IntersectionRecord record.
 */
namespace Welririx.Property.AddressApplet
{
	/// <summary>
	/// Being abstract, the class is used only through a derived class, such as the one ASP.NET
	/// builds from the panel's markup, and that derived class is what assigns the fields below.
	/// </summary>
	public abstract class AddrPanelAUIsectCompact : System.Web.UI.UserControl
	{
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
        /// <summary>
        /// The Isect-prefixed boxes mirror the bare set and add a compass direction box. Binding is
        /// by exact name, so a markup ID change must keep the prefix.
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
        protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        protected Welririx.UI.Web.Controls.DropDownBox IsectDropDownBox1;
        protected Welririx.UI.Web.Controls.EditBox IsectebCompassdir;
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
        /// Its body is empty, so raising it changes nothing on the panel.
        /// </summary>
        private void ebStNum_TextChanged(object sender, System.EventArgs e)
        {

        }


        
	}
	
}
