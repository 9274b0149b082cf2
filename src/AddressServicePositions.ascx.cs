/*
 * Declares the server controls of a service position user control. These are edit boxes for
 * position, meter ID and type, route sequence, meter readings, consumption, and install, start and
 * stop dates, plus a subtractive check box, an embedded address control and a readings grid. The
 * class holds no logic, so other code fills and reads these values through the control IDs.
 */
using System;

using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddressServicePositions.
	/// </summary>
	public class AddressServicePositions : System.Web.UI.UserControl
	{
		protected Welririx.UI.Web.Controls.GroupArea gaServicePos;
		protected Welririx.UI.Web.Controls.EditBox ebPosition;
		protected Welririx.UI.Web.Controls.EditBox ebMeterID;
		protected Welririx.UI.Web.Controls.EditBox ebMeterType;
		protected Welririx.UI.Web.Controls.EditBox ebRouteSeq;
		protected Welririx.UI.Web.Controls.EditBox ebInitMtrReading;
		protected Welririx.UI.Web.Controls.EditBox ebConsumePer;
		protected Welririx.UI.Web.Controls.EditBox ebFinalMtrReading;
		protected Welririx.UI.Web.Controls.EditBox ebInstalledDate;
		protected Welririx.UI.Web.Controls.EditBox EditBox7;
		protected Welririx.UI.Web.Controls.EditBox ebStartDate;
		protected Welririx.UI.Web.Controls.EditBox ebStopDate;
		protected Welririx.UI.Web.Controls.Label InitMtrRead;
		protected Welririx.UI.Web.Controls.CheckBox chkSubtractive;
		/// <summary>
		/// gdReadings lists meter readings. Each GridColumn field below binds to one column of it
		/// in the markup, running from the reading key and date, through usage, billing and audit
		/// flags, to reader, problem code and field notes.
		/// </summary>
		protected Welririx.UI.Web.Controls.Grid gdReadings;
		protected Welririx.UI.Web.Controls.GridColumn gcReadingKey;
		protected Welririx.UI.Web.Controls.GridColumn gcReadingDate;
		protected Welririx.UI.Web.Controls.GridColumn gcMeterID;
		protected Welririx.UI.Web.Controls.GridColumn gcReading;
		protected Welririx.UI.Web.Controls.GridColumn gcUsage;
		protected Welririx.UI.Web.Controls.GridColumn gcBillable;
		protected Welririx.UI.Web.Controls.GridColumn gcCycle;
		protected Welririx.UI.Web.Controls.GridColumn gcNoRead;
		protected Welririx.UI.Web.Controls.GridColumn gcAudit;
		protected Welririx.UI.Web.Controls.GridColumn gcReaderCode;
		protected Welririx.UI.Web.Controls.GridColumn gcProbCode;
		protected Welririx.UI.Web.Controls.GridColumn gcEstimate;
		protected Welririx.UI.Web.Controls.GridColumn gcInitial;
		protected Welririx.UI.Web.Controls.GridColumn gcFinal;
		protected Welririx.UI.Web.Controls.GridColumn gcReadyToBill;
		protected Welririx.UI.Web.Controls.GridColumn gcReadBy;
		protected Welririx.UI.Web.Controls.GridColumn gcSource;
		protected Welririx.UI.Web.Controls.GridColumn gcReason;
		protected Welririx.UI.Web.Controls.GridColumn gcFieldNotes;
		protected Welririx.UI.Web.Controls.GridColumn gcInspection;
		/// <summary>
		/// AddressControl is a typed user control, not a generic container, so the markup must host
		/// that control under the ID AddressCtrl.
		/// </summary>
		protected AddressControl AddressCtrl;
		protected Welririx.UI.Web.Controls.Label lblGetFinalMtrReadings;
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
