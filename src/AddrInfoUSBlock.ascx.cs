/*
 * Holds typed references to the server controls of a US block address control and adds no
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
	///		Summary description for AddrInfoUSBlock.
	/// </summary>
	public abstract class  AddrInfoUSBlock : System.Web.UI.UserControl
	{
			    #region Web Form Designer Generated Variables
		/// <summary>
		/// No code here assigns these fields; they are filled only by ASP.NET's ID match. Renaming
		/// one without renaming the control in the markup leaves it null.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownBox BlockDropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox BlockebPreDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebStName;
		protected Welririx.UI.Web.Controls.EditBox BlockebSuffix;
		protected Welririx.UI.Web.Controls.EditBox BlockebPostDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox BlockebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox BlockebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebBlockPreDir;
		/// <summary>
		/// The ID BlockebStName is also returned as a string literal by the full applet's
		/// street-name control lookup when the block swap type is current, so both must change
		/// together.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox BlockebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox BlockebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox BlockebBlockPostDir;
		protected Welririx.UI.Web.Controls.EditBox BlockebCity;
		protected Welririx.UI.Web.Controls.EditBox BlockebState;
		protected Welririx.UI.Web.Controls.EditBox BlockebZip;
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
		protected Welririx.UI.Web.Controls.EditBox BlockebCompassdir;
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
		/// Load is raised after Init, so attaching the handler during initialization puts Page_Load
		/// in place before Load fires.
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
