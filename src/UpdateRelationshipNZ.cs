/*
 * Page for updating an address relationship that declares a contact form and sets the page header.
 * It has fields for name parts and title, two address lines, city, state, postal code and country,
 * phone, fax and pager numbers, email, an expiry date, a foreign check box and numbered edit
 * boxes, held in the BaseCon, GContact and Gphone group boxes. OnInit first calls
 * InitializeComponent, which sets HeaderTitle and attaches Page_Load, then the base
 * initialization.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.Web;
using Welririx.Activation;
using Welririx.Property.AddressWeb;
using Welririx.Common;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Localization;
using Welririx.Core.Collections;
using Welririx.Core.Printing;
using Welririx.Core.Framework;
using Welririx.Core.Types;
using Welririx.Property;
using Welririx.UI.Web.Controls;


namespace Welririx.Property
{
	public class UpdateRelationshipNZ : Welririx.UI.Web.Controls.Page
	{
		/// <summary>
		/// The numbered EditBox fields only take meaning from the markup controls whose IDs they
		/// share.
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
		/// <summary>
		/// The contact type, email and expiry date fields are plain edit boxes, and this class adds
		/// no checks or parsing for them.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox DContactType;
		protected Welririx.UI.Web.Controls.EditBox Eemail;
		protected Welririx.UI.Web.Controls.EditBox ebExpireDate;
		protected Welririx.UI.Web.Controls.EditBox EditBox10;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// InitializeComponent must run before base.OnInit, so the title and the Load handler are
		/// set up before the base page initializes.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// The header is the same literal string as in the other UpdateRelationship pages, so a
		/// change to the title has to be repeated in each class.
		/// </summary>
		private void InitializeComponent()
		{    
			this.HeaderTitle = "Update Address Relationship";
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
