/*
 * Supplies the GB pages and grid columns for the full address applet. InsertColumns works like the
 * compact applet's, with the full-applet helper methods, and adds locale columns only after the
 * base insert succeeds. The four page properties pick a read-only Info control when m_bEnabled is
 * false and an editable Panel control otherwise; the street page also switches to the search panel
 * when the applet is street-only.
 */
using System;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Configuration;
using Welririx.Core.Localization;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core.Workspace;
using Welririx.UI.Web.Controls;
using Welririx.Core.Utilities;
using Welririx.Core.Data;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddrGBFullApplet.
    /// </summary>
    public class AddrGBFullApplet : AddressBaseFullApplet
    {

        #region Grid Methods
        public override Result InsertColumns(Grid grid, int index, string mode)
        {
            // The column's settings are captured before the base call; a mode string not listed,
            // null included, falls to the default columns.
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
        #endregion

        public override string AddressPopupOnlyPage
        {
            get
            {
                return AddressLocaleHelper.GetAddressPopupOnlyPageName();
            }
        }

        /// <summary>
        /// The checks run in order: a disabled applet gets AddrGBInfoStreet even when
        /// m_bIsStreetOnly is set, an enabled applet that is not street-only gets
        /// AddrGBPanelStreet, and an enabled street-only applet gets AddrGBSearchPanel.
        /// </summary>
        public override String AddressStreetPage
        {
            get
            {
                string pPage = string.Empty;
                if (!m_bEnabled)
                {
                    pPage = "/AddrGBInfoStreet.ascx";

                }
                else if (!m_bIsStreetOnly)
                {
                    pPage = "/AddrGBPanelStreet.ascx";

                }
                else
                {
                    pPage = "/AddrGBSearchPanel.ascx";
                }
                return pPage;
            }
        }

        public override String AddressIntersectionPage
        {
            get
            {
                // The intersection, block and range pages ignore m_bIsStreetOnly and depend only
                // on m_bEnabled.
                string pPage = string.Empty;
                if (!m_bEnabled)
                {
                    pPage = "/AddrGBInfoIsect.ascx";

                }
                else
                {
                    pPage = "/AddrGBPanelIsect.ascx";
                }
                return pPage;
            }
        }

        public override String AddressBlockPage
        {
            get
            {
                string pPage = string.Empty;
                if (!m_bEnabled)
                {
                    pPage = "/AddrGBInfoBlock.ascx";

                }
                else
                {

                    pPage = "/AddrGBPanelBlock.ascx";
                }
                return pPage;
            }
        }

        public override String AddressRangePage
        {
            get
            {
                string pPage = string.Empty;
                if (!m_bEnabled)
                {
                    pPage = "/AddrGBInfoRange.ascx";

                }
                else
                {

                    pPage = "/AddrGBPanelRange.ascx";
                }
                return pPage;
            }
        }

    }
}
