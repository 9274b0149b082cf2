/*
 * Declares protected references to the controls of a US intersection address entry panel, and
 * every method body here is empty. One set of fields is unprefixed eb* edit boxes with an
 * address-type drop-down. The other is Isect-prefixed boxes for the street, intersecting street
 * and block street parts, city, state, zip and compass direction. ASP.NET binds each field to the
 * markup control with the same ID, leaving it null when no such control exists.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Welririx.Common;
using Welririx.UI.Web;
using Welririx.Core;
using System.Data.Common;
using Welririx.Core.Diagnostics;
using Welririx.Common.BusinessLogic;
using Welririx.UI.Web.Controls;
using Welririx.Property;



namespace Welririx.Property.AddressApplet
{
	/// <summary>
	///		Summary description for AddrPanelUSIsect.
	/// </summary>
	public abstract class AddrPanelUSIsect :  System.Web.UI.UserControl {
			    #region Web Form Designer Generated Variables

		/// <summary>
		/// The unprefixed fields split a street into pre-direction, name, suffix and
		/// post-direction, with separate groups for the block street and the intersecting street.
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
		/// <summary>
		/// ddAddrType and DropDownBox1 are separate drop-downs. The three DropDownItem fields are
		/// only declared, and no code here fills or reads either list.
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
		/// The Isect prefix keeps these IDs distinct from the unprefixed fields, as IDs must be
		/// unique within one naming container. IsectebStName is also named by the applet's
		/// street-name lookup.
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
		/// <summary>
		/// IsectDropDownBox1 and IsectebCompassdir belong to the prefixed set; the unprefixed set
		/// has no compass direction box.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox IsectDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox IsectebCompassdir;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
            #endregion
		/// <summary>
		/// The short type name resolves through the Welririx.UI.Web.Controls import to the same
		/// EditBox type as the fields in the region.
		/// </summary>
		protected EditBox ebZip;
		#region event handler

		/// <summary>
		/// The body is empty, so loading the panel runs no code from this class.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
		#region Web Form Designer generated code
		/// <summary>
		/// The body is empty and registers no handlers.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
		#region Custom Code
		#endregion


		/// <summary>
		/// The handler body is empty and runs no code.
		/// </summary>
		private void ebStNum_TextChanged(object sender, System.EventArgs e)
		{
		}
	}
}
