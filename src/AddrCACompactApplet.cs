/*
 * Supplies the compact address applet's grid columns and page paths. InsertColumns reads the
 * target column's settings, lets the base class insert its columns, and then, only on success,
 * hands those settings to an AddressLocaleHelper method chosen by mode. The popup page name also
 * comes from AddressLocaleHelper, while the street, intersection, block and range tab pages are
 * fixed control paths.
 */
using Welririx.Core;
using Welririx.Core.UserConfiguration;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.UserConfiguration;
using Welririx.Core.Localization.AddressLocaleWorkhorse;

namespace Welririx.Property
{
	public class AddrCACompactApplet : AddressBaseCompactApplet
	{
        public override Result InsertColumns(Grid grid, int index, string mode)
        {
            // The moniker, bind and zoom values are read before base.InsertColumns runs, so the
            // helper receives the column's settings as they were before the base call; index must
            // be a valid position in grid.Columns.
            GridColumn gridColumn = grid.Columns[index];
            string moniker = gridColumn.Moniker;
            string bind = gridColumn.Bind;
            string zoom = gridColumn.Zoom;
            string zoomColumn = gridColumn.ZoomColumn;

            Result result = base.InsertColumns(grid, index, mode);

            // Locale columns are added only after a successful base insert; on failure the base
            // result is returned unchanged and nothing more is added.
            if (result.IsSuccess)
            {
                // Mode matching is exact and case-sensitive, and any other value, including null,
                // takes the default layout; for example "compact" in lower case falls through to
                // InsertCompactAppletDefaultGridColumns.
                switch (mode)
                {
                    case "Compact":
                        AddressLocaleHelper.InsertCompactAppletCompactGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                    case "CompactBlockIntersection":
                        AddressLocaleHelper.InsertCompactAppletCompactBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                    case "BlockIntersection":
                        AddressLocaleHelper.InsertCompactAppletBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                    default:
                        AddressLocaleHelper.InsertCompactAppletDefaultGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                }
            }

            return result;
        }
		// Page used for the address popup.
        public override string AddressPopupOnlyPage
        {
            // The page name is decided by the helper rather than hard-coded here, unlike the four
            // tab page paths below.
            get { return AddressLocaleHelper.GetAddressPopupOnlyPageName(); }
        }

        /// <summary>
        /// Page to use for tab with AddressStreetPage control.
        /// </summary>
        public override string AddressStreetPage
        {
            get { return "/AddrCACompact.ascx"; }
        }

        /// <summary>
        /// Page to use for tab with AddressIntersectionPage control.
        /// </summary>
        public override string AddressIntersectionPage
        {
            get { return "/AddrCAPanelIsectCompact.ascx"; }
        }

        /// <summary>
        /// Page to use for tab with AddressBlockPage control.
        /// </summary>
        public override string AddressBlockPage
        {
            get { return "/AddrCAPanelBlockCompact.ascx"; }
        }

        /// <summary>
        /// Page to use for tab with AddressRangePage control.
        /// </summary>
        public override string AddressRangePage
        {
            get { return "/AddrCAPanelRangeCompact.ascx"; }
        }

        private string CONTROL_DROPDOWNBOX_ADDRESSTYPE = "AddressTypeDropDownBox1";
    }
}
