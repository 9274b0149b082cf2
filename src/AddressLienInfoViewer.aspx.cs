/*
 * Declares the server controls of the lien information viewer page: a navigation bar with
 * previous, next, edit, print and close buttons, and group areas for general lien details,
 * resolution and comments. The page has no logic of its own; the applet drives it by control ID,
 * for example by enabling or requiring the three resolution boxes.
 */
using System;

using Welririx.UI.Web.Controls;

using Welririx.Core;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddressLienInfoViewer.
	/// </summary>
	public class AddressLienInfoViewer : Welririx.UI.Web.Controls.InfoViewerPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form2;
		protected Welririx.UI.Web.Controls.NavigationBar nbLienInfoViewer;
		protected Welririx.UI.Web.Controls.Button btnPrevious;
		protected Welririx.UI.Web.Controls.Button btnNext;
		protected Welririx.UI.Web.Controls.Button btnEdit;
		protected Welririx.UI.Web.Controls.Button btnPrint;
		protected Welririx.UI.Web.Controls.Button btnSpacer;
		protected Welririx.UI.Web.Controls.Button btnClose;
		protected Welririx.UI.Web.Controls.GroupArea gaGeneralInfo;
		/// <summary>
		/// uccAddress is a container for another user control, and lblServiceAddress labels it.
		/// </summary>
		protected Welririx.UI.Web.Controls.Label lblServiceAddress;
		protected Welririx.UI.Web.Controls.UserControlContainer uccAddress;
		protected Welririx.UI.Web.Controls.EditBox ebFilingNo;
		protected Welririx.UI.Web.Controls.EditBox ebFilingType;
		protected Welririx.UI.Web.Controls.EditBox ebFilingStatus;
		protected Welririx.UI.Web.Controls.EditBox ebFilingLocation;
		protected Welririx.UI.Web.Controls.EditBox ebFiledBy;
		protected Welririx.UI.Web.Controls.EditBox ebFiledByFullName;
		protected Welririx.UI.Web.Controls.EditBox ebFiledDate;
		protected Welririx.UI.Web.Controls.EditBox ebLienAmount;
		protected Welririx.UI.Web.Controls.EditBox ebGrantee;
		protected Welririx.UI.Web.Controls.EditBox ebGrantor;
		protected Welririx.UI.Web.Controls.EditBox ebUpdatedOn;
		protected Welririx.UI.Web.Controls.EditBox ebHoldNo;
		protected Welririx.UI.Web.Controls.EditBox ebServiceAuthBy;
		protected Welririx.UI.Web.Controls.GroupArea gaResolution;
		/// <summary>
		/// ebResolution, ebResolvedBy and ebResolveDate must keep these IDs, since the applet sends
		/// attribute commands to those exact names.
		/// </summary>
		protected Welririx.UI.Web.Controls.EditBox ebResolution;
		protected Welririx.UI.Web.Controls.EditBox ebResolvedBy;
		protected Welririx.UI.Web.Controls.EditBox ebResolveDate;
		protected Welririx.UI.Web.Controls.GroupArea gaComments;
		protected Welririx.UI.Web.Controls.EditBox ebComments;



		
		#region Event Handlers

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
		#endregion
		}
}
