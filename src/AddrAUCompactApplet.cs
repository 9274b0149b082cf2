using Welririx.Property;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Localization;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core.Security.Integration;
using Welririx.Core.Util.PropertyBag;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// This applet is to be used when one simply wants to display an address.  It should not
	/// be used for any kind of editting or searching, use a different applet for that...
	/// </summary>
	public class AddrAUCompactApplet : AddressBaseCompactApplet
    {
        public override Result InsertColumns(Grid grid, int index, string mode)
        {
            // The column's settings are captured before base.InsertColumns runs, because inserting
            // at this index may change what grid.Columns[index] refers to.
            GridColumn currCol = grid.Columns[index];
            string sMoniker = currCol.Moniker;
            string sBind = currCol.Bind;
            string sZoom = currCol.Zoom;
            string sZoomColumn = currCol.ZoomColumn;
            Result result = base.InsertColumns(grid, index, mode);

            if (result.IsSuccess)
            {
                // Any mode not listed falls through to the default column layout.
                switch (mode)
                {
                    case "Compact":
                        AddressLocaleHelper.InsertCompactAppletCompactGridColumns(grid, index, sMoniker, sBind, sZoom, sZoomColumn);
                        break;

                    // This is a different helper from plain "Compact"; the mode string must match
                    // exactly.
                    case "CompactBlockIntersection":
                        AddressLocaleHelper.InsertCompactAppletCompactBlockIntersectionGridColumns(grid, index, sMoniker, sBind, sZoom, sZoomColumn);
                        break;

                    case "BlockIntersection":
                        AddressLocaleHelper.InsertCompactAppletBlockIntersectionGridColumns(grid, index, sMoniker, sBind, sZoom, sZoomColumn);
                        break;

                    default:
                        AddressLocaleHelper.InsertCompactAppletDefaultGridColumns(grid, index, sMoniker, sBind, sZoom, sZoomColumn);
                        break;
                }
            }

            return result;
        }

		/// <summary>
		/// Swaps in the address panel that matches the current address type.
		/// </summary>
		/// <returns></returns>
		public override Result Rule_AddrPanelDropdown(params object[] keys)
        {
			Result result = Result.Success;
			string pageToSwap;
			// Assumes a component with ID "Address" exists and is an IAUAddress; the cast is not
			// guarded.
			IAUAddress addrCurrent = (IAUAddress)CompList.GetByID("Address");

            //get the specific page to display based on the type of address...
            this.ConvertAddrTypeToPage(out pageToSwap);

            //If we were able to find a valid page to swap, simply swap out the UCAs.
            if (pageToSwap != null && pageToSwap.Length > 0)
            {
				// The view is swapped into the caller's container. The parent is notified only
				// when a page was found, and the swap result is not checked before notifying.
				result = this.SwapView(m_strCallersUCCID, PagePath + pageToSwap);
                this.CallParentDelegate("ReturnFromDataMiner", addrCurrent.AddressKey);
            }

			return result;
		}

        /// <summary>
        /// The popup page name comes from the locale helper, while the panel pages below are fixed
        /// AU paths.
        /// </summary>
        public override string AddressPopupOnlyPage { get { return AddressLocaleHelper.GetAddressPopupOnlyPageName(); } }
        public override string AddressStreetPage { get { return "/AddrAUCompact.ascx"; } }
        public override string AddressIntersectionPage { get { return "/AddrAUPanelIsectCompact.ascx"; } }
        public override string AddressBlockPage { get { return "/AddrAUPanelBlockCompact.ascx"; } }
        public override string AddressRangePage { get { return "/AddrAUPanelRangeCompact.ascx"; } }

	}
}
