/*
 * Holds typed references to the server controls of a US intersection address control and adds no
 * behaviour of its own. The class is abstract, and ASP.NET assigns each protected field the markup
 * control whose ID equals the field name. OnInit wires the empty Page_Load to the Load event.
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

namespace Welririx.Property {
	/// <summary>
	///		Summary description for AddrInfoUSIsect.
	/// </summary>
	public abstract class  AddrInfoUSIsect : System.Web.UI.UserControl {
			    #region Web Form Designer Generated Variables
		/// <summary>
		/// Every field carries the Isect prefix except ebAddressLocation, btnAddrInfo and gbAddr,
		/// which share their unprefixed IDs with the block, range and street controls.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox IsectDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox IsectebPreDir;
		/// <summary>
		/// The ID IsectebStName is also returned as a string literal by the full applet's
		/// street-name control lookup when the intersection swap type is current, so both must
		/// change together.
		/// </summary>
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
		protected Welririx.UI.Web.Controls.EditBox IsectebCompassdir;
		protected Welririx.UI.Web.Controls.Button btnAddrInfo;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;
            #endregion

		#region event handler
		private void Page_Load(object sender, EventArgs e)
		{
		}
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// Load is raised after Init, so attaching the handler here puts Page_Load in place before
		/// Load fires.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before the base call, so the handler is registered before
			// Init is raised to other subscribers.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
