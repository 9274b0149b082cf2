/*
 * Abstract user control that declares the edit boxes of a US address search panel and runs the
 * standard designer initialization. The fields fall into several groups: the main street, an
 * intersection street, a block street, city and state, and a second set prefixed SearchEdit_ that
 * repeats the main street fields and adds zip. ASP.NET binds each field to the markup control with
 * the same ID.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using Welririx.Core.Collections;
using Welririx.Search;

using Welririx.Common;
using Welririx.Activation;
using Welririx.Core;
using Welririx.Core.Localization;
using Welririx.Core.Framework;
using Welririx.Core.Types;
using Welririx.Core.Business;
using Welririx.Property;
using Welririx.Property.AddressWeb;

using Welririx.UI.Web;
using Welririx.UI.Web.Controls;


namespace Welririx.Property
{
	public abstract class AddrUSSearchPanel : System.Web.UI.UserControl
	{
		/// <summary>
		/// Main street parts. The intersection (ebIsect) and block (ebBlock) groups below repeat
		/// pre-direction, name, suffix and post-direction, but they have no number or sub field.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebStNum;
		protected Welririx.UI.Web.Controls.EditBox ebPreDir;
		protected Welririx.UI.Web.Controls.EditBox ebStName;
		protected Welririx.UI.Web.Controls.EditBox ebSuffix;
		protected Welririx.UI.Web.Controls.EditBox ebPostDir;
		protected Welririx.UI.Web.Controls.EditBox ebStSub;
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
		/// <summary>
		/// These SearchEdit_ boxes are separate controls, so each needs its own control ID in the
		/// markup, distinct from the unprefixed box for the same part.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebStNum;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebPreDir;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebStName;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebSuffix;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebPostDir;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebStSub;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebCity;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebState;
		protected Welririx.UI.Web.Controls.EditBox SearchEdit_ebZip;
		protected Welririx.UI.Web.Controls.EditBox ebZip;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// InitializeComponent must run before base.OnInit, so anything it wires up, such as event
		/// handlers, is in place when the base class raises Init.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 			
		}
	}

	

}
