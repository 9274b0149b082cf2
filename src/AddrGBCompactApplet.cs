/*
 * Supplies the GB pages and grid columns for the compact address applet. InsertColumns reads the
 * moniker, bind and zoom settings of the column at the given index, lets the base insert its
 * columns, and only on success adds locale columns chosen by the grid mode. The page properties
 * name the street, intersection, block and range controls, and ResetAddressDropDownSelection
 * writes the address type drop-down's own value back to it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Configuration;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core.Utilities;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddrGBCompactApplet.
    /// </summary>
    public class AddrGBCompactApplet : AddressBaseCompactApplet
    {
        //constants for names of controls on compact applet ..
        private string CONTROL_DROPDOWNBOX_ADDRESSTYPE = "AddressTypeDropDownBox1";

        #region Grid Methods
        /// <summary>
        /// The column settings are read before base.InsertColumns, so they come from the column at
        /// index as it was on entry; e.g. mode "BlockIntersection" picks the block-intersection
        /// helper, and any mode not listed, null included, gets the default columns.
        /// </summary>
        public override Result InsertColumns(Grid grid, int index, string mode)
        {
            GridColumn gridColumn = grid.Columns[index];
            string moniker = gridColumn.Moniker;
            string bind = gridColumn.Bind;
            string zoom = gridColumn.Zoom;
            string zoomColumn = gridColumn.ZoomColumn;

            Result result = base.InsertColumns(grid, index, mode);

            if (result.IsSuccess)
            {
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
        #endregion

        /// <summary>
        /// reset the AddressTypeDropDownBox to its current value, triggering its
        /// postback handler
        /// </summary>
        public void ResetAddressDropDownSelection()
        {
            // Reads and writes through the same decorated name, so the drop-down keeps its
            // selection; an empty selection is written back as it was read.
            string currentAddressTypeCode = (string)GetControlValue(GetDecoratedName(CONTROL_DROPDOWNBOX_ADDRESSTYPE));
            SetControlValue(GetDecoratedName(CONTROL_DROPDOWNBOX_ADDRESSTYPE), currentAddressTypeCode);
        }

        public override string AddressPopupOnlyPage
        {
            get
            {
                // The popup page name comes from AddressLocaleHelper, while the four page
                // properties below return fixed paths.
                return AddressLocaleHelper.GetAddressPopupOnlyPageName();
            }
        }

        public override string AddressStreetPage
        {
            get
            {
                return "/AddrGBCompact.ascx";
            }
        }

        public override String AddressIntersectionPage
        {
            get
            {
                return "/AddrGBPanelIsectCompact.ascx";
            }
        }

        public override String AddressBlockPage
        {
            get
            {
                return "/AddrGBPanelBlockCompact.ascx";
            }
        }

        public override String AddressRangePage
        {
            get
            {
                return "/AddrGBPanelRangeCompact.ascx";
            }
        }

    }
}
