/*
 * Shows Japan addresses in the full applet. It chooses between an info panel and an editable
 * street panel depending on whether the applet is enabled. Intersection, block and range pages
 * throw NotSupportedException, so only street addresses can be shown. Grid columns are added
 * through AddressLocaleHelper, and only after the base insertion succeeds.
 */
using System;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Core.Cache;
using Welririx.Core.Config;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core.Metadata;

namespace Welririx.Property
{
  /// <summary>
  /// Summary description for AddrJPFullApplet.
  /// </summary>
  public class AddrJPFullApplet : AddressBaseFullApplet
	{
    /// <summary>
    /// The street-name control ID for this locale is "PostalCode".
    /// </summary>
    public override string AddressStreetNameControlId{get{return ("PostalCode");}}	

    #region constructor

    #endregion
    #region Overrides incorporating changes in the late .Net 3.0 release:

    #region InsertColumns
    /// <summary>
    /// 	Insert Grid List Columns.
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="index"></param>
    /// <param name="mode"></param>
    /// <returns></returns>
    public override Result InsertColumns(Grid grid, int index, string mode)
    {
      // The column's moniker, bind, zoom and zoom column are read before base.InsertColumns runs.
      // The helpers therefore get the values of the column that sat at index beforehand.
      GridColumn gc = grid.Columns[index];
      string moniker = gc.Moniker;
      string bind = gc.Bind;
      string zoom = gc.Zoom;
      string zoomColumn = gc.ZoomColumn;
      
      // When the base insertion fails, no locale columns are added and its failure is returned.
      Result	retVal = base.InsertColumns(grid, index, mode);

      if (retVal.IsSuccess) 
      {
        switch(mode)
        {

          // Any mode other than the three named below, including null, gets the default columns.
          default:
            AddressLocaleHelper.InsertFullAppletDefaultGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
            break;
          case "Compact":
            AddressLocaleHelper.InsertFullAppletCompactGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
            break;
          case "CompactBlockIntersection":
            AddressLocaleHelper.InsertFullAppletCompactBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
            break;
          case "BlockIntersection":
            AddressLocaleHelper.InsertFullAppletBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn);
            break;
        }
      }
      return (retVal);
    }
    #endregion InsertColumns
    #endregion Overrides
		#region Re-used Methods created by the generator for an applet

    #region Page Url
    /// <summary>
    /// The popup page name comes from AddressLocaleHelper rather than a fixed path.
    /// </summary>
    public override string AddressPopupOnlyPage { get { return AddressLocaleHelper.GetAddressPopupOnlyPageName(); } }

    public override string AddressStreetPage 
		{
			get
			{ 
				string pageToShow = String.Empty;
				// A disabled applet shows the read-only info panel. An enabled one gets the
				// editable street panel whether or not m_bIsStreetOnly is set.
				if(!m_bEnabled)
				{
					pageToShow = "/AddrJPInfoStreet.ascx";
					
				}
				else
				{
				if(m_bIsStreetOnly)
			  {
		      pageToShow = "/AddrJPPanelStreet.ascx";
        }
			  else
				{
			  	pageToShow = "/AddrJPPanelStreet.ascx";
				  
				}  		
			  }
			  return pageToShow;
			}
		}

    /// <summary>
    /// JP addresses have no intersection, block or range pages, so reading any of these properties
    /// throws.
    /// </summary>
    public override string AddressIntersectionPage { get { throw (new NotSupportedException ("JP address does not support intersection address types.")); } }

    public override string AddressBlockPage { get { throw (new NotSupportedException ("JP address does not support block address types.")); } }

    public override string AddressRangePage { get { throw (new NotSupportedException ("JP address does not support range address types.")); } }
		#endregion

		#region initialize and properties
		#endregion

		#region Rules for compatibility

		#endregion

		#region RulesThatCallBusinessServices

		#endregion

		#region RulesThatGetAndSetStateProperties

		#endregion
		
		#region Helper Methods, Event Delegates, and State Mgmt Methods

		#endregion

		#region InitializerRule
		#endregion

		#endregion
	}
}
