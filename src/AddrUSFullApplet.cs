using System.Web;

using Welririx.Core;
using Welririx.Core.Security;
using Welririx.Core.Localization;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Services.Search;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Export;

namespace Welririx.Property
{
	/// <summary>
	/// <description>
	///		Class <c>AddrUSFullApplet</c> supports Full Address Engine functionality  
	///		in the US Market space per US specifications. 
	/// </description>
	/// </summary>
    public class AddrUSFullApplet : AddressBaseFullApplet
	{
        #region Properties

        /// <summary>
        /// Property <c>AddressStreetNameControlId</c> returns the address street name control id.
        /// </summary>
        public override string AddressStreetNameControlId
        {
            get
            {
                // m_nCurSwap selects which address layout is active, so the street-name control ID
                // follows it. Street and any unrecognised value both fall back to the base ID.
                switch (m_nCurSwap)
                {
                    case (int)AddressSwapTypes.AddressSwapStreet:
                        return base.AddressStreetNameControlId;
                    case (int)AddressSwapTypes.AddressSwapIsect:
                        // These IDs must match the declared fields on the US intersection, block
                        // and range controls (IsectebStName, BlockebStName, RangeebStName), or the
                        // control lookup finds nothing.
                        return "IsectebStName";
                    case (int)AddressSwapTypes.AddressSwapBlock:
                        return "BlockebStName";
                    case (int)AddressSwapTypes.AddressSwapRange:
                        return "RangeebStName";
                    default:
                        return base.AddressStreetNameControlId;
                }
            }
        }

        /// <summary>
        /// Property <c>AddressPopupOnlyPage</c> returns the address popup only page name.
        /// </summary>
        public override string AddressPopupOnlyPage
        {
            get
            {
                // The popup page name comes from the locale helper rather than a US-specific
                // literal.
                return AddressLocaleHelper.GetAddressPopupOnlyPageName();
            }
        }
        
        /// <summary>
        /// Property <c>AddressStreetPage</c> returns the address street page name.
        /// </summary>
        public override string AddressStreetPage
        {
            get
            {
                string sPanel = string.Empty;

                // The disabled check comes first, so a disabled applet always shows the read-only
                // street panel even when it is street-only.
                if (!m_bEnabled)
                {
                    sPanel = "/AddrUSInfoStreet.ascx";
                }
                else if (!m_bIsStreetOnly)
                {
                    sPanel = "/AddrUSPanelStreet.ascx";
                }
                else
                {
                    // Only an enabled, street-only applet gets the search panel instead of the
                    // full street edit panel.
                    sPanel = "/AddrUSSearchPanel.ascx";
                }

                return sPanel;
            }
        }

        /// <summary>
        /// Property <c>AddressIntersectionPage</c> returns the address intersection page name.
        /// </summary>
        public override string AddressIntersectionPage
        {
            get
            {
                // When disabled, the read-only Info control is shown in place of the editable
                // Panel control. The block and range pages follow the same rule.
                if (!m_bEnabled)
                {
                    return "/AddrUSInfoIsect.ascx";
                }

                return "/AddrUSPanelIsect.ascx";
            }
        }

        /// <summary>
        /// Property <c>AddressBlockPage</c> returns the address block page name.
        /// </summary>
        public override string AddressBlockPage
        {
            get
            {
                if (!m_bEnabled)
                {
                    return "/AddrUSInfoBlock.ascx";
                }

                return "/AddrUSPanelBlock.ascx";
            }
        }

        /// <summary>
        /// Property <c>AddressRangePage</c> returns the address range page name.
        /// </summary>
        public override string AddressRangePage
        {
            get
            {
                if (!m_bEnabled)
                {
                    return "/AddrUSInfoRange.ascx";
                }

                return "/AddrUSPanelRange.ascx";
            }
        }
        
        #endregion
        #region Methods

        /// <summary>
        /// Method <c>InsertColumns</c> inserts the address grid columns for the association grid.
        /// </summary>
        /// <param name="grid">the grid</param>
        /// <param name="index">the column index</param>
        /// <param name="mode">the applet load mode</param>
        /// <returns>a Result object indicating success or failure</returns>
        public override Result InsertColumns(Grid grid, int index, string mode)
        {
        	// We will take the moniker, bind and zoom off the referenced index.
        	GridColumn SourceColumn = grid.Columns[index];
        	// Moniker, bind and zoom settings are read before the base call, so they come from the
        	// column at index as it stood on entry.
        	string Moniker = SourceColumn.Moniker;
			string Bind = SourceColumn.Bind;
			string Zoom = SourceColumn.Zoom;
			string ZoomColumn = SourceColumn.ZoomColumn;
        	
            Result result = base.InsertColumns(grid, index, mode);
            // US columns are added only when the base insert succeeds. Its result is returned
            // unchanged either way.
            if (result.IsSuccess)
            {
                // Modes are compared as exact, case-sensitive strings. Null or any unlisted mode
                // gets the default column set.
                switch (mode)
                {
                    case "Compact":
                        AddressLocaleHelper.InsertFullAppletCompactGridColumns(grid, index, Moniker, Bind, Zoom, ZoomColumn);
                        break;

                    case "CompactBlockIntersection":
                        AddressLocaleHelper.InsertFullAppletCompactBlockIntersectionGridColumns(grid, index, Moniker, Bind, Zoom, ZoomColumn);
                        break;
                    
                    case "BlockIntersection":
                        AddressLocaleHelper.InsertFullAppletBlockIntersectionGridColumns(grid, index, Moniker, Bind, Zoom, ZoomColumn);
                        break;
                    
                    default:
                        AddressLocaleHelper.InsertFullAppletDefaultGridColumns(grid, index, Moniker, Bind, Zoom, ZoomColumn);
                        break;
                }
            }

            return result;
        }

        #endregion
    }
}
