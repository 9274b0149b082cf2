/*
 * Supplies the compact address applet with its page paths and grid setup. The page properties
 * return the user controls its base class loads for street, popup-only, intersection, block and
 * range entry. InsertColumns lets the base set up a grid column, then adds more columns for the
 * given mode through AddressLocaleHelper. Rule_AddrPanelDropdown swaps the view to the page for
 * the chosen address type and passes the current address key back to the parent.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.BusinessRule;
using Welririx.Core.Data;
using Welririx.Core.Localization;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core.Reporting;
using Welririx.Core.Search;
using Welririx.UI;
using Welririx.UI.Design;
using Welririx.UI.Web;
using Welririx.UI.Web.Configuration;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
    using Welririx.Core.Localization;

    public class AddrNZCompactApplet : AddressBaseCompactApplet
    {

        #region Methods

        public override string AddressStreetPage
        {
            get
            {
                return "/AddrNZCompact.ascx";
            }
        }

        public override string AddressPopupOnlyPage
        {
            get
            {
                // Unlike the other pages, this name comes from AddressLocaleHelper rather than a
                // fixed path.
                return AddressLocaleHelper.GetAddressPopupOnlyPageName();
            }
        }

        public override string AddressIntersectionPage
        {
            get
            {
                return "/AddrNZPanelIsectCompact.ascx";
            }
        }

        public override string AddressBlockPage
        {
            get
            {
                return "/AddrNZPanelBlockCompact.ascx";
            }
        }

        public override string AddressRangePage
        {
            get
            {
                return "/AddrNZPanelRangeCompact.ascx";
            }
        }

        #endregion

        public override Result InsertColumns( Grid grid, int index, string mode )
        {
            // The column's moniker, bind, zoom and zoom column are read before base.InsertColumns
            // runs, so the helper gets the values the column had on entry.
            GridColumn column = grid.Columns[index];
            string moniker = column.Moniker;
            string bind = column.Bind;
            string zoom = column.Zoom;
            string zoomColumn = column.ZoomColumn;

            // Extra columns are added only when the base call succeeds; on failure its result is
            // returned with no columns added.
            Result result = base.InsertColumns( grid, index, mode );
            // Call usual initialization setup from base class.

            if( result.IsSuccess )
            {
                // Any other mode, including null, falls to the default column set.
                switch( mode )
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


        public override Result Rule_AddrPanelDropdown( params object[] keys )
        {
            Result result = Result.Success;
            String strPage;

            INZAddress address = ( INZAddress )CompList.GetByID( "Address" );
            // An empty or null page name leaves the view as it is, and the method returns Success.
            ConvertAddrTypeToPage( out strPage );

            if( ( strPage != null ) && ( strPage.Length > 0 ) )
            {
                result = SwapView( m_strCallersUCCID, PagePath + strPage );
                // The key of the component registered as "Address" goes to the parent after
                // SwapView, whatever result the swap gave.
                CallParentDelegate( "ReturnFromDataMiner", address.AddressKey );
            }

            return result;
        }     
    }
} 
