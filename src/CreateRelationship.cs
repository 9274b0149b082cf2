/*
 * Declares a page that sets its header title to "Create Address Relationship" and attaches an
 * empty load handler. It also declares edit boxes, group boxes, a check box, drop-down items and a
 * navigation bar for contact, address and phone details. None of this class's methods read or
 * write those controls. OnInit calls InitializeComponent before the base OnInit, and that call is
 * where the title and the handler are set.
 */
using System;
using System.ComponentModel;
using Welririx.DataStore;
using Welririx.Sql;
using Welririx.Core;
using Welririx.Billing;
using Welririx.Property;
using Welririx.Server;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using EdgGlobal= Welririx.Utility.Globalization.Web;
namespace Welririx.Property
{
	public class CreateRelationship : Welririx.UI.Web.Controls.Page
	{
		  /// <summary>
		  /// Control fields for the page's contact, address and phone inputs. No method in this
		  /// class reads or writes them.
		  /// </summary>
		  protected Welririx.UI.Web.Controls.EditBox EditBox3;
		  protected Welririx.UI.Web.Controls.EditBox EditBox4;
		  protected Welririx.UI.Web.Controls.EditBox EditBox5;
		  protected Welririx.UI.Web.Controls.EditBox EditBox6;
		  protected Welririx.UI.Web.Controls.EditBox EditBox7;
		  protected Welririx.UI.Web.Controls.EditBox EditBox8;
		  protected Welririx.UI.Web.Controls.EditBox EditBox9;		 
		  protected Welririx.UI.Web.Controls.CheckBox CForeign;
		  protected Welririx.UI.Web.Controls.GroupBox BaseCon;
		  protected Welririx.UI.Web.Controls.EditBox EditBox11;
		  protected Welririx.UI.Web.Controls.EditBox EditBox12;
		  protected Welririx.UI.Web.Controls.EditBox EditBox13;
		  protected Welririx.UI.Web.Controls.EditBox EditBox14;
		  protected Welririx.UI.Web.Controls.EditBox EditBox15;
		  protected Welririx.UI.Web.Controls.EditBox EMobile;
		  protected Welririx.UI.Web.Controls.EditBox ELastName;
		  protected Welririx.UI.Web.Controls.EditBox EFirstName;
		  protected Welririx.UI.Web.Controls.EditBox EMiddleInitial;
		  protected Welririx.UI.Web.Controls.EditBox ETitle;
		  protected Welririx.UI.Web.Controls.EditBox EAddressLine1;
		  protected Welririx.UI.Web.Controls.EditBox EAddressLine2;
		  protected Welririx.UI.Web.Controls.EditBox ECity;
		  protected Welririx.UI.Web.Controls.EditBox EState;
		  protected Welririx.UI.Web.Controls.EditBox EPostalCode;
		  protected Welririx.UI.Web.Controls.EditBox ECountry;
		  protected Welririx.UI.Web.Controls.GroupBox GContact;
		  protected Welririx.UI.Web.Controls.EditBox EDayPhone;
		  protected Welririx.UI.Web.Controls.EditBox EEveningPhone;
		  protected Welririx.UI.Web.Controls.EditBox EFax;
		  protected Welririx.UI.Web.Controls.EditBox EPager;
		  protected Welririx.UI.Web.Controls.EditBox EPagerPIN;
		  protected Welririx.UI.Web.Controls.GroupBox Gphone;
		  protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
		  protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
		  protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
		  protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
		  protected Welririx.UI.Web.Controls.EditBox DContactType;
		  protected Welririx.UI.Web.Controls.EditBox Eemail;
		  protected Welririx.UI.Web.Controls.EditBox ebExpireDate;
		  protected Welririx.UI.Web.Controls.EditBox EditBox10;


			/// <summary>
			/// Attached in InitializeComponent, but its body is empty, so loading the page runs no
			/// code of this class.
			/// </summary>
			private void Page_Load(object sender, System.EventArgs e)
			{
			
			}
		  /// <summary>
		  /// InitializeComponent runs before base.OnInit, so the header title is set and Page_Load
		  /// is attached during initialization, ahead of the Load event that would call it.
		  /// </summary>
		  protected override void OnInit(EventArgs e)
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
			    base.HeaderTitle = "Create Address Relationship";
				this.Load += new System.EventHandler(this.Page_Load);

			}

			
	}
}
