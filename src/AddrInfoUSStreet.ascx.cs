/*
 * Holds typed references to the server controls of a US street address control and adds no
 * behaviour of its own. The class is abstract, and ASP.NET assigns each protected field the markup
 * control whose ID equals the field name. OnInit calls InitializeComponent, whose body is empty,
 * and then the base initialization.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Security;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Core;
using Welririx.Common.BusinessLogic;
using Welririx.Portal.BusinessLogic;
using Welririx.Services.Search;
using Welririx.UI.Web.Export;

namespace Welririx.Property {
	/// <summary>
	///		Summary description for AddrInfoUSStreet.
	/// </summary>
	public abstract class  AddrInfoUSStreet : System.Web.UI.UserControl {

			    #region Web Form Designer Generated Variables
		/// <summary>
		/// Beside the shared street, intersection, block, city, state and zip parts, this set has a
		/// single street number box and a StreetebStSub box. It declares no compass direction box.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
		protected Welririx.UI.Web.Controls.EditBox StreetebPreDir;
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
		/// <summary>
		/// ebAddressLocation, btnAddrInfo and gbAddr use the same unprefixed IDs as in the block,
		/// intersection and range controls.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
        #endregion

		#region event handler
		/// <summary>
		/// The body is empty, so loading the control runs no code from this class.
		/// </summary>
		private void Page_Load(object sender, EventArgs e)
		{
		}
		#endregion

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The base call comes last, after InitializeComponent, matching the order used by the
			// other address controls.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

	}
}
