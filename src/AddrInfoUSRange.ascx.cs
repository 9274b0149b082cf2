/*
 * Holds typed references to the server controls of a US range address control and adds no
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
	///		Summary description for AddrInfoUSRange.
	/// </summary>
	public abstract class  AddrInfoUSRange : System.Web.UI.UserControl {
			    #region Web Form Designer Generated Variables
		protected Welririx.UI.Web.Controls.DropDownBox RangeDropDownBox1;
		/// <summary>
		/// RangeebStNum and RangeebStNumHigh are the only number boxes in this control. Unlike the
		/// block and intersection controls, it declares no compass direction box.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox RangeebStNum;
		protected Welririx.UI.Web.Controls.EditBox RangeebStNumHigh;
		protected Welririx.UI.Web.Controls.EditBox RangeebPreDir;
		/// <summary>
		/// The ID RangeebStName is also returned as a string literal by the full applet's
		/// street-name control lookup when the range swap type is current, so both must change
		/// together.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox RangeebStName;
		protected Welririx.UI.Web.Controls.EditBox RangeebSuffix;
		protected Welririx.UI.Web.Controls.EditBox RangeebPostDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox RangeebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox RangeebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebBlockPreDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox RangeebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox RangeebBlockPostDir;
		protected Welririx.UI.Web.Controls.EditBox RangeebCity;
		protected Welririx.UI.Web.Controls.EditBox RangeebState;
		protected Welririx.UI.Web.Controls.EditBox RangeebZip;
		protected Welririx.UI.Web.Controls.EditBox ebAddressLocation;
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
