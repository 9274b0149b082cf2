/*
 * Gives the compact address control its pages and grid columns for the JP layout, on top of
 * AddressBaseCompactApplet. The street page is AddrJPCompact.ascx, and the popup-only page name
 * comes from AddressLocaleHelper. The intersection, block and range page properties throw
 * NotSupportedException, so only street and popup pages can be obtained. InsertColumns lets the
 * base class insert first and, only if that succeeds, adds the locale's columns for the requested
 * mode.
 */
namespace Welririx.Property
{
	using System;
	using Welririx.Core;
	using Welririx.Core.Collections;
	using Welririx.Core.Data;
	using Welririx.Core.Logging;
	using Welririx.Core.Localization;
	using Welririx.Core.Security;
	using Welririx.Core.Business;
	using Welririx.Property;
	using Welririx.Property.BillingCommonApplet;
	using Welririx.UI.Web;
	using Welririx.UI.Web.Controls;
	using Welririx.UI.Web.Events;
	using Welririx.UI.Web.GridComponent;
	using Welririx.Core.SystemParameter;
	using Welririx.Core.Localization.AddressLocaleWorkhorse;



	public class AddrJPCompactApplet : Welririx.Property.AddressBaseCompactApplet
	{
		
		/// <summary>
		/// For this layout the street-name control ID is "PostalCode", not a street-name box.
		/// </summary>
		public override string AddressStreetNameControlId
		{
			get
			{
				return "PostalCode";
			}
		}

		public override Result InsertColumns(Grid grid, int index, string mode)
		{
			// The column's moniker, bind, zoom and zoom column are read before base.InsertColumns
			// runs, so the helper gets the values of the column at index as they were before the
			// base call.
			GridColumn column = grid.Columns[index];
			string moniker = column.Moniker;
			string bind = column.Bind;
			string zoom = column.Zoom;
			string zoomColumn = column.ZoomColumn;

			Result res = base.InsertColumns(grid, index, mode);
			if(res.IsSuccess)
			{
				// "Compact", "CompactBlockIntersection" and "BlockIntersection" each get their own
				// column set; any other mode, including null, gets the default set.
				switch (mode) 
				{ 
					case "Compact": AddressLocaleHelper.InsertCompactAppletCompactGridColumns(grid, index, moniker, bind, zoom, zoomColumn); break;
					case "CompactBlockIntersection": AddressLocaleHelper.InsertCompactAppletCompactBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn); break;
					case "BlockIntersection": AddressLocaleHelper.InsertCompactAppletBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomColumn); break;
					default: AddressLocaleHelper.InsertCompactAppletDefaultGridColumns(grid, index, moniker, bind, zoom, zoomColumn); break;
				}
			}
			return res;			
		}


		public override string AddressPopupOnlyPage 
		{
			get
			{
				return AddressLocaleHelper.GetAddressPopupOnlyPageName();
			}
		}

		public override string AddressStreetPage 
		{
			get
			{
				return "/AddrJPCompact.ascx";
			}
		}


		public override string AddressIntersectionPage 
		{
			get
			{
				// A caller that asks for this page gets an exception instead of a path, so it must
				// not request non-street types for JP addresses.
				throw new System.NotSupportedException("JP address does not support intersection address types.");
			}
		}

		public override string AddressBlockPage 
		{
			get
			{
				throw new System.NotSupportedException("JP address does not support block address types.");
			}
		}

		public override string AddressRangePage 
		{
			get
			{
				throw new System.NotSupportedException("JP address does not support range address types.");
			}
		}



	}
}
