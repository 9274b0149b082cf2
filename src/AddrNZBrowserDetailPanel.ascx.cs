/*
 * Code-behind for the panel that AddrNZBrowserDetailApplet shows through its PageUrl. The
 * protected fields bind by ID to the markup's controls. These are numbered generic edit boxes, a
 * group box, a drop-down, and Street-prefixed boxes for the street, intersecting street, block
 * street, city, state and zip. At run time it only wires an empty Page_Load handler.
 */
namespace Welririx.Property
{
using System;
using Welririx.Core;
using Welririx.Core.Security;
using Welririx.Core.Authentication;
using Welririx.Core.SystemParameter;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

public class AddrNZBrowserDetailPanel : System.Web.UI.UserControl
{
/// <summary>
/// EditBox1 to EditBox12 carry no meaning in their names, so the markup IDs are the only guide to
/// which field each box shows.
/// </summary>
protected Welririx.UI.Web.Controls.EditBox EditBox11;
protected Welririx.UI.Web.Controls.EditBox EditBox2;
protected Welririx.UI.Web.Controls.EditBox EditBox4;
protected Welririx.UI.Web.Controls.EditBox EditBox7;
protected Welririx.UI.Web.Controls.EditBox EditBox8;
protected Welririx.UI.Web.Controls.EditBox EditBox6;
protected Welririx.UI.Web.Controls.EditBox EditBox3;
protected Welririx.UI.Web.Controls.EditBox EditBox5;
protected Welririx.UI.Web.Controls.EditBox EditBox9;
protected Welririx.UI.Web.Controls.EditBox EditBox10;
	//Groupbox controls
	protected Welririx.UI.Web.Controls.GroupBox gbAddr;
	
    protected Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
    /// <summary>
    /// Editbox11 differs from EditBox11 only in case, and C# treats them as two separate fields.
    /// </summary>
    protected Welririx.UI.Web.Controls.EditBox Editbox11;
    protected Welririx.UI.Web.Controls.EditBox StreetebStNum;
    protected Welririx.UI.Web.Controls.EditBox StreetebStName;
    protected Welririx.UI.Web.Controls.EditBox StreetebSuffix;
    protected Welririx.UI.Web.Controls.EditBox StreetebIsectStName;
    protected Welririx.UI.Web.Controls.EditBox StreetebIsectSuffix;
    protected Welririx.UI.Web.Controls.EditBox StreetebBlockStName;
    protected Welririx.UI.Web.Controls.EditBox StreetebBlockSuffix;
    protected Welririx.UI.Web.Controls.EditBox StreetebCity;
    protected Welririx.UI.Web.Controls.EditBox StreetebState;
    protected Welririx.UI.Web.Controls.EditBox StreetebZip;
    protected Welririx.UI.Web.Controls.Label Label1;
    protected Welririx.UI.Web.Controls.EditBox EditBox12;
	protected Welririx.UI.Web.Controls.EditBox EditBox1;


		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
		}

		/// <summary>
		/// InitializeComponent attaches Page_Load to Load before base.OnInit raises Init.
		/// </summary>
		override protected void OnInit(System.EventArgs e)
		{


			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
	}
}
