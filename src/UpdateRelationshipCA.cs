using System;
using System.Web;
using System.Web.SessionState;  
using Welririx.UI.Web.Controls;
using Welririx.Localization;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for UpdateRelationship.
	/// </summary>
	public class UpdateRelationshipCA : Welririx.UI.Web.Controls.Page
	{
		#region Local Variables

		// The controls on the form
		protected EditBox EditBox3;
		/// <summary>
		/// Each protected field is filled in by ASP.NET from the control in the page markup with
		/// the same ID. Renaming a field or its control, or making the field private, leaves it
		/// null at run time.
		/// </summary>
		protected EditBox EditBox4;
		protected EditBox EditBox5;
		protected EditBox EditBox6;
		protected EditBox EditBox7;
		protected EditBox EditBox8;
		protected EditBox EditBox9;
		protected Welririx.UI.Web.Controls.CheckBox CForeign;
		protected GroupBox BaseCon;
		protected EditBox EditBox11;
		protected EditBox EditBox12;
		protected EditBox EditBox13;
		protected EditBox EditBox14;
		protected EditBox EditBox15;
		protected EditBox EMobile;
		protected EditBox ELastName;
		protected EditBox EFirstName;
		protected EditBox EMiddleInitial;
		protected EditBox ETitle;
		protected EditBox EAddressLine1;
		protected EditBox EAddressLine2;
		protected EditBox ECity;
		protected EditBox EState;
		protected EditBox EPostalCode;
		protected EditBox ECountry;
		protected GroupBox GContact;
		protected EditBox EDayPhone;
		protected EditBox EEveningPhone;
		protected EditBox EFax;
		protected EditBox EPager;
		protected EditBox EPagerPIN;
		protected GroupBox Gphone;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;

		/// <summary>
		/// These drop-down items are declared like the other controls and are never used in this
		/// class, so the class does nothing to decide which option the page shows.
		/// </summary>
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem1;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem2;
		protected Welririx.UI.Web.Controls.DropDownItem dropDownItem3;
		protected EditBox DContactType;
		protected EditBox Eemail;
		protected EditBox ebExpireDate;
		protected Welririx.UI.Web.Controls.EditBox EditBox10;
		#endregion Local Variables
  
		/// <summary>
		/// This runs only because InitializeComponent subscribes it to Load. It is empty, so
		/// loading the page changes none of the controls in this class.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			
		}

		#region Web Form Designer generated code
		/// <summary>
		/// Constructor
		/// </summary>
		public UpdateRelationshipCA(  ) 
		{
		}

		/// <summary>
		/// This method is called when the page is initailized.  It calls
		/// base.OnInit(e).
		/// </summary>
		/// <param name="e"> Event Arguments</param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs first so the page title and the Load handler are set before
			// the base page's Init handling. Loading this page changes nothing here beyond that
			// title.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.HeaderTitle = "Update Address Relationship";
			this.Load += new System.EventHandler(this.Page_Load);
		}
        #endregion Web Form Designer generated code
	}
}
