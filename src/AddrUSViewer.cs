/*
 * Info viewer page that declares the edit boxes of a US address inside a tab pane, a tab page and
 * a group box. The boxes cover the street number and high number, the main, intersection and block
 * street parts, a sub field, city, state and zip. OnInit calls InitializeComponent, which
 * subscribes Page_Load to Load, before it runs the base initialization.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using Welririx.Core.Collections;
using Welririx.Core;
using Welririx.Core.Localization;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	public class AddrUSViewer : Welririx.UI.Web.Controls.InfoViewerPage
	{
		

		protected Welririx.UI.Web.Controls.EditBox ebStNum;
		protected Welririx.UI.Web.Controls.EditBox ebStNumHigh;
		protected Welririx.UI.Web.Controls.EditBox ebPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebStName;
		protected Welririx.UI.Web.Controls.EditBox ebSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebIsectPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebIsectStName;
		protected Welririx.UI.Web.Controls.EditBox ebIsectSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebIsectPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebBlockPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebBlockStName;
		protected Welririx.UI.Web.Controls.EditBox ebBlockSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebBlockPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebCity;
		protected Welririx.UI.Web.Controls.EditBox ebState;
		protected Welririx.UI.Web.Controls.EditBox ebZip;
		protected Welririx.UI.Web.Controls.DropDownBox DropDownBox1;
		protected Welririx.UI.Web.Controls.EditBox ebStSub;
		protected Welririx.UI.Web.Controls.EditBox EditBox11;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		protected Welririx.UI.Web.Controls.TabPane TabPane1;
		protected Welririx.UI.Web.Controls.TabPane tabViewer;
		protected Welririx.UI.Web.Controls.TabPage tabPage1;
		protected Welririx.UI.Web.Controls.GroupBox gbAddr;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Because the subscription happens before base.OnInit, the handler is attached before this
		/// page raises any Load event.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		

		/// <summary>
		/// Adds Page_Load as a Load handler. OnInit calls this once per page instance, so the
		/// handler is attached once for each request.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}

	}
}
