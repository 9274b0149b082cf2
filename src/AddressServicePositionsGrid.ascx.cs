/*
 * Declares a group area holding a grid of address service positions, with one column per field
 * such as position, billable and subtractive flags, meter ID and type, route sequence and install
 * date. The code-behind adds no logic.
 */
using System;

using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddressServicePositionsGrid.
	/// </summary>
	public class AddressServicePositionsGrid : System.Web.UI.UserControl
	{
		protected Welririx.UI.Web.Controls.GroupArea gaServicePos;
		protected Welririx.UI.Web.Controls.Grid gdAddressServicePosition;
		/// <summary>
		/// Each column field binds by ID to a column declared in the markup.
		/// </summary>
		protected Welririx.UI.Web.Controls.GridColumn gcAddressServicePositionKey;
		protected Welririx.UI.Web.Controls.GridColumn gcAddressKey;
		protected Welririx.UI.Web.Controls.GridColumn gcAddress;
		protected Welririx.UI.Web.Controls.GridColumn gcPosition;
		protected Welririx.UI.Web.Controls.GridColumn gcBillable;
		protected Welririx.UI.Web.Controls.GridColumn gcSubtractive;
		protected Welririx.UI.Web.Controls.GridColumn gcMeterId;
		protected Welririx.UI.Web.Controls.GridColumn gcMeterType;
		protected Welririx.UI.Web.Controls.GridColumn gcRouteSequence;
		protected Welririx.UI.Web.Controls.GridColumn gcInstalledDate;
		protected Welririx.UI.Web.Controls.GridColumn gcCompound;
		protected Welririx.UI.Web.Controls.GridColumn gcUniqueKey;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
