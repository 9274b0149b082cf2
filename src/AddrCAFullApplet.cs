/*
 * Supplies the full address applet's grid columns and tab pages. InsertColumns follows the same
 * pattern as the compact applet but calls AddressLocaleHelper's full-applet variants, again only
 * after the base insert succeeds. Each tab page property returns a read-only info page when
 * m_bEnabled is false and an editable panel page otherwise. The street tab adds a third case: when
 * enabled and m_bIsStreetOnly is set, it returns the search panel page instead of the street
 * panel.
 */
using Welririx.Core;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	public class AddrCAFullApplet : AddressBaseFullApplet
	{
        public override Result InsertColumns(Grid grid, int index, string mode)
        {
            // The column settings are captured before base.InsertColumns runs, so the helper
            // receives the values of the column as it stood before the base call; index must lie
            // within grid.Columns.
            GridColumn gridColumn = grid.Columns[index];
            string moniker = gridColumn.Moniker;
            string bind = gridColumn.Bind;
            string zoom = gridColumn.Zoom;
            string zoomColumn = gridColumn.ZoomColumn;

            Result result = base.InsertColumns(grid, index, mode);

            // When the base insert fails, its result is returned as is and no locale columns are
            // added.
            if (result.IsSuccess)
            {
                // Only the exact strings "Compact", "CompactBlockIntersection" and
                // "BlockIntersection" pick special layouts; every other mode, null included, uses
                // InsertFullAppletDefaultGridColumns.
                switch (mode)
                {
                    case "Compact":
                        AddressLocaleHelper.InsertFullAppletCompactGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                    case "CompactBlockIntersection":
                        AddressLocaleHelper.InsertFullAppletCompactBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                    case "BlockIntersection":
                        AddressLocaleHelper.InsertFullAppletBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                    default:
                        AddressLocaleHelper.InsertFullAppletDefaultGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                }
            }

            return result;
        }
		// Page used for the address popup.
        public override string AddressPopupOnlyPage
        {
            get { return AddressLocaleHelper.GetAddressPopupOnlyPageName(); }
        }

        /// <summary>
        /// Page to use for tab with AddressStreetPage control.
        /// </summary>
        public override string AddressStreetPage
        {
            get
            {
                // The empty default is always overwritten, because the three branches below cover
                // every combination of the two flags.
                string returnValue = string.Empty;

                // The disabled check comes first, so it wins over street-only: with m_bEnabled
                // false and m_bIsStreetOnly true, the info page is returned, not the search panel.
                if (!m_bEnabled)
                {
                    returnValue = "/AddrCAInfoStreet.ascx";
                }
                else if(!m_bIsStreetOnly)
                {
                    returnValue = "/AddrCAPanelStreet.ascx";
                }
                else
                {
                    // Reached only when the applet is enabled and m_bIsStreetOnly is true, which
                    // puts the search panel into the street tab.
                    returnValue = "/AddrCASearchPanel.ascx";
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Page to use for tab with AddressIntersectionPage control.
        /// </summary>
        public override string AddressIntersectionPage
        {
            get
            {
                string returnValue = string.Empty;
                // Unlike the street tab, the intersection tab ignores m_bIsStreetOnly, so only
                // m_bEnabled chooses between the info and panel pages.
                if (!m_bEnabled)
                {
                    returnValue = "/AddrCAInfoIsect.ascx";
                }
                else
                {
                    returnValue = "/AddrCAPanelIsect.ascx";
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Page to use for tab with AddressBlockPage control.
        /// </summary>
        public override string AddressBlockPage
        {
            get
            {
                string returnValue = string.Empty;
                // Same rule as the intersection tab: disabled yields the info page, and enabled
                // yields the editable block panel.
                if (!m_bEnabled)
                {
                    returnValue = "/AddrCAInfoBlock.ascx";
                }
                else
                {
                    returnValue = "/AddrCAPanelBlock.ascx";
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Page to use for tab with AddressRangePage control.
        /// </summary>
        public override string AddressRangePage
        {
            get
            {
                string returnValue = string.Empty;
                // Same rule as the other non-street tabs: disabled yields the info page, and
                // enabled yields the editable range panel.
                if (!m_bEnabled)
                {
                    returnValue = "/AddrCAInfoRange.ascx";
                }
                else
                {
                    returnValue = "/AddrCAPanelRange.ascx";
                }

                return returnValue;
            }
        }

		/// <summary>
		/// Default Constructor
		/// </summary>
        public AddrCAFullApplet() : base()
        {
        }
    }
}
