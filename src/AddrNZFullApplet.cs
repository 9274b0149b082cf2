/*
 * Supplies the New Zealand versions of the full address applet's grid columns and panel pages.
 * InsertColumns lets the base class insert its columns first and, only if that succeeds, passes
 * the original column's moniker, bind, zoom and zoom column to the locale helper method chosen by
 * the mode string. The page properties return user-control paths chosen by the inherited
 * m_bEnabled flag and, for street addresses, also by m_bIsStreetOnly. The popup page name comes
 * from the same helper.
 */
using System;

using Welririx.Core;
using Welririx.Common;
using Welririx.Common.Validation;
using Welririx.Core.Localization;
using Welririx.Logging;
using Welririx.UI.Web.Controls;
using AddressLocaleWorkhorse = Welririx.Core.Localization.AddressLocaleWorkhorse;

namespace Welririx.Property {
    public class AddrNZFullApplet : AddressBaseFullApplet {

        #region Grid Methods
        /// <summary>
        /// Overrides base implementation to support CompactBlockIntersection and BlockIntersection grid
        /// modes, in addition to those supported by the base implementation.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="index"></param>
        /// <param name="mode">Compact, BlockIntersection, CompactBlockIntersection, or default</param>
        /// <returns>Welririx.Core.Result</returns>
        public override Result InsertColumns(Grid grid, int index, string mode) {
            // These four values are read before the base call, so the helper gets the column as it
            // stood at index even if the base implementation changes the grid's columns.
            GridColumn gridColumn = grid.Columns[index];
            string moniker = gridColumn.Moniker;
            string bind = gridColumn.Bind;
            string zoom = gridColumn.Zoom;
            string zoomColumn = gridColumn.ZoomColumn;

            Result result = base.InsertColumns(grid, index, mode);

            // If the base call fails, nothing is added here and its result is returned as it is.
            // The helper calls never change the returned result.
            if(result.IsSuccess) {
                // Matching is exact and case-sensitive, so "compact" or a null mode falls through
                // to the default case.
                switch(mode) {
                    case "Compact":
                        AddressLocaleWorkhorse.AddressLocaleHelper.InsertFullAppletCompactGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;

                    case "CompactBlockIntersection":
                        AddressLocaleWorkhorse.AddressLocaleHelper.InsertFullAppletCompactBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;

                    case "BlockIntersection":
                        AddressLocaleWorkhorse.AddressLocaleHelper.InsertFullAppletBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;

                    default:
                        AddressLocaleWorkhorse.AddressLocaleHelper.InsertFullAppletDefaultGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
                        break;
                }
            }

            return result;
        }

        #endregion Grid Methods

        #region Page Element Overrides

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressPopupOnlyPage {
            // Unlike the other page properties, this name comes from the locale helper rather than
            // from a literal path.
            get { return AddressLocaleWorkhorse.AddressLocaleHelper.GetAddressPopupOnlyPageName(); }
        }

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressStreetPage {
            get {
                string panelPageToUse = String.Empty;

                // There are three outcomes. A disabled applet gets the info page. An enabled one
                // with m_bIsStreetOnly false gets the street panel. An enabled one with
                // m_bIsStreetOnly true gets the search panel, so m_bEnabled = true and
                // m_bIsStreetOnly = true returns "/AddrNZSearchPanel.ascx".
                if(!m_bEnabled) {
                    panelPageToUse = "/AddrNZInfoStreet.ascx";
                }

                else if(!m_bIsStreetOnly) {
                    panelPageToUse = "/AddrNZPanelStreet.ascx";
                }

                else {
                    panelPageToUse = "/AddrNZSearchPanel.ascx";
                }

                return panelPageToUse;
            }
        }

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressIntersectionPage {
            get {
                string panelPageToUse = String.Empty;

                // Here, as in the block and range pages, only m_bEnabled decides: false gives the
                // info control and true gives the panel control. m_bIsStreetOnly is not consulted.
                if(!m_bEnabled) {
                    panelPageToUse = "/AddrNZInfoIsect.ascx";
                }

                else {
                    panelPageToUse = "/AddrNZPanelIsect.ascx";
                }

                return panelPageToUse;
            }
        }

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressBlockPage {
            get {
                string panelPageToUse = String.Empty;

                if(!m_bEnabled) {
                    panelPageToUse = "/AddrNZInfoBlock.ascx";
                }

                else {
                    panelPageToUse = "/AddrNZPanelBlock.ascx";
                }

                return panelPageToUse;
            }
        }

        /// <summary>
        /// Mandatory function
        /// </summary>
        public override string AddressRangePage {
            get {
                string panelPageToUse = String.Empty;

                if(!m_bEnabled) {
                    panelPageToUse = "/AddrNZInfoRange.ascx";
                }

                else {
                    panelPageToUse = "/AddrNZPanelRange.ascx";
                }

                return panelPageToUse;
            }
        }
        #endregion Page Element Overrides
    }
}
