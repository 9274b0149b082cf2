/*
 * Chooses the Australian address pages and grid columns for the full address applet. InsertColumns
 * lets the base class insert its columns first and, only when that succeeds, asks
 * AddressLocaleHelper for the full-applet column set that matches the mode. Each page property
 * returns an Info page while m_bEnabled is false and an editable panel otherwise. The street page
 * also checks m_bIsStreetOnly.
 */
using System;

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
	/// This applet is to be used when a comprehensive view of an address is required.  This allows
	/// editting of the address.  This applet should be the least used of the address display/edit versions.
	/// </summary>
	public class AddrAUFullApplet : AddressBaseFullApplet
	{
        public override Result InsertColumns(Grid grid, int index, string mode)
        {
            // The column at index is read before the base call, so the helper gets the moniker,
            // bind and zoom settings of the column that stood at that index when the method was
            // entered.
            GridColumn currCol = grid.Columns[index];
            string sMoniker = currCol.Moniker;
            string sBind = currCol.Bind;
            string sZoom = currCol.Zoom;
            string sZoomColumn = currCol.ZoomColumn;
            Result result = base.InsertColumns(grid, index, mode);

            // If the base insertion fails, no locale columns are added and that failure is
            // returned unchanged.
            if (result.IsSuccess)
            {
                switch (mode)
                {
                    case "Compact":
                        AddressLocaleHelper.InsertFullAppletCompactGridColumns(grid, index, sMoniker, sBind, sZoom, sZoomColumn);
                        break;

                    case "CompactBlockIntersection":
                        AddressLocaleHelper.InsertFullAppletCompactBlockIntersectionGridColumns(grid, index, sMoniker, sBind, sZoom, sZoomColumn);
                        break;

                    case "BlockIntersection":
                        AddressLocaleHelper.InsertFullAppletBlockIntersectionGridColumns(grid, index, sMoniker, sBind, sZoom, sZoomColumn);
                        break;

                    // Any other mode gets the default column set, and so does null, which a C#
                    // string switch sends to default.
                    default:
                        AddressLocaleHelper.InsertFullAppletDefaultGridColumns(grid, index, sMoniker, sBind, sZoom, sZoomColumn);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// The popup page name comes from the locale helper, while the other page properties return
        /// fixed paths.
        /// </summary>
        public override string AddressPopupOnlyPage { get { return AddressLocaleHelper.GetAddressPopupOnlyPageName(); } }
        public override string AddressStreetPage
        {
            get
            {
                // Every branch below assigns a path, so the empty starting value is never
                // returned.
                string pageToSwap = String.Empty;

                if (m_bEnabled == false)
                {
                    pageToSwap = "/AddrAUInfoStreet.ascx";
                }
                else
                {
                    // Only an enabled applet looks at m_bIsStreetOnly. For example, m_bEnabled
                    // true with m_bIsStreetOnly false gives "/AddrAUPanelStreet.ascx", and both
                    // true gives "/AddrAUSearchPanel.ascx".
                    if (m_bIsStreetOnly == false)
                    {
                        pageToSwap = "/AddrAUPanelStreet.ascx";
                    }
                    else
                    {
                        pageToSwap = "/AddrAUSearchPanel.ascx";
                    }
                }

                return pageToSwap;
            }
        }

        public override string AddressIntersectionPage
        {
            get
            {
                string pageToSwap = String.Empty;

                // The intersection, block and range pages ignore m_bIsStreetOnly. The enabled flag
                // alone chooses between the Info and Panel page.
                if (m_bEnabled == false)
                {
                    pageToSwap = "/AddrAUInfoIsect.ascx";
                }
                else
                {
                    pageToSwap = "/AddrAUPanelIsect.ascx";
                }

                return pageToSwap;
            }
        }

        public override string AddressBlockPage
        {
            get
            {
                string pageToSwap = String.Empty;

                if (m_bEnabled == false)
                {
                    pageToSwap = "/AddrAUInfoBlock.ascx";
                }
                else
                {
                    pageToSwap = "/AddrAUPanelBlock.ascx";
                }

                return pageToSwap;
            }
        }

        public override string AddressRangePage
        {
            get
            {
                string pageToSwap = String.Empty;

                if (m_bEnabled == false)
                {
                    pageToSwap = "/AddrAUInfoRange.ascx";
                }
                else
                {
                    pageToSwap = "/AddrAUPanelRange.ascx";
                }

                return pageToSwap;
            }
        }
	}
}
