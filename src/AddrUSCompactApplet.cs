/*
 * Specializes the compact address applet for US addresses. It names the .ascx page for each of the
 * Street, Intersection, Block and Range tabs. It also picks the street-name control ID from the
 * current tab in m_nCurSwap. InsertColumns lets the base class run first, then adds locale columns
 * chosen by mode. Rule_AddrPanelDropdown swaps the caller's view to the page for the selected
 * address type and reports the address key to the parent.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Core.Mapping;
using Welririx.Core.Data;
using Welririx.Core.Data.Sql;
using Welririx.Core.Data.Paging;
using Welririx.Core.Security;
using Welririx.Core.Users;
using Welririx.Core.Localization.AddressLocaleWorkhorse;


namespace Welririx.Property 
{
	/// <summary>
	/// Summary description for AddrUSCompactApplet.
	/// </summary>
	public class AddrUSCompactApplet : AddressBaseCompactApplet
	{
    /// <summary>
    /// This is a bare ID. Every lookup passes it through GetDecoratedName first.
    /// </summary>
    private string CONTROL_DROPDOWNBOX_ADDRESSTYPE = "AddressTypeDropDownBox1";

		#region VariableOverrides

		public override string AddressStreetNameControlId
		{
			get 
			{
				// Non-Street tabs put the tab prefix before ebStName; Block, for example, gives
				// "BlockebStName". Street and any unlisted value use the base ID.
				switch(m_nCurSwap)
				{
					case 	TABS.Street:
						return base.AddressStreetNameControlId;
					case	TABS.Intersection:
						return "IsectebStName";
					case	TABS.Block:
						return "BlockebStName";
					case	TABS.Range:
						return "RangeebStName";
					default:
						return base.AddressStreetNameControlId;						
				}
			}
		}		

		public override string AddressPopupOnlyPage
		{
			get 
			{
				// The popup page name comes from AddressLocaleHelper, not from a fixed string.
				return AddressLocaleHelper.GetAddressPopupOnlyPageName();				
			}
		}
				
		//Change this default depending on which page the applet loads
		public override string AddressStreetPage
		{
			get 
			{
				return "/AddrUSCompact.ascx";
			}			
		}
		//Change this default depending on which page the applet loads
		public override string AddressIntersectionPage
		{
			get 
			{
				return "/AddrUSPanelIsectCompact.ascx";
			}			
		}
		//Change this default depending on which page the applet loads
		public override string AddressBlockPage
		{
			get 
			{
				return "/AddrUSPanelBlockCompact.ascx";
			}			
		}
		//Change this default depending on which page the applet loads
		public override string AddressRangePage
		{
			get 
			{
				return "/AddrUSPanelRangeCompact.ascx";
			}			
		}

		#endregion VariableOverrides


		public override Result InsertColumns(Welririx.UI.Web.Controls.Grid grid, int index, string mode)
		{
			// These values are read before base.InsertColumns runs. The helper below receives the
			// column that was at index on entry.
			GridColumn col = grid.Columns[index];
			string moniker = col.Moniker;
			string bind = col.Bind;
			string zoom = col.Zoom;
			string zoomCol = col.ZoomColumn;
						
			Result result = base.InsertColumns(grid, index, mode);

			// Locale columns are added only if the base insert succeeded. An unrecognised mode
			// falls to the default column set.
			if (result.IsSuccess)
			{
				switch (mode)
				{
					case ("Compact"):
						AddressLocaleHelper.InsertCompactAppletCompactGridColumns(grid, index, moniker, bind, zoom, zoomCol);
						break;
					case ("CompactBlockIntersection"):
						AddressLocaleHelper.InsertCompactAppletCompactBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomCol);
						break;
					case ("BlockIntersection"):
						AddressLocaleHelper.InsertCompactAppletBlockIntersectionGridColumns(grid, index, moniker, bind, zoom, zoomCol);
						break;
					default:
						AddressLocaleHelper.InsertCompactAppletDefaultGridColumns(grid, index, moniker, bind, zoom, zoomCol);
						break;
				}
			}

			return result;
		}

		#region Rule Methods

		#region Address Panel Dropdown

		public override Result Rule_AddrPanelDropdown(params object[] keys)
		{
			Result result = Result.Success;
			string addressPageToLoad;
			// The address component is fetched before the swap. Its AddressKey is then passed to
			// the parent's ReturnFromDataMiner handler.
			IUSAddress addrComp = (IUSAddress) CompList.GetByID("Address");
			ConvertAddrTypeToPage ( out addressPageToLoad );
			// With no page for the type, nothing is swapped, the parent is not called, and Success
			// is returned.
			if (addressPageToLoad != null && addressPageToLoad.Length > 0)
			{
				//need to do this first because address key is not set until next event....
				result = SwapView(m_strCallersUCCID, PagePath + addressPageToLoad);
				CallParentDelegate("ReturnFromDataMiner", addrComp.AddressKey);
      }

      return result;			
		}
		public void ResetAddressDropDownSelection()
		{
			// Reads the dropdown's current value and writes the same value back, re-applying the
			// selection.
			string addrType = (string)GetControlValue(GetDecoratedName(CONTROL_DROPDOWNBOX_ADDRESSTYPE));
			SetControlValue(GetDecoratedName(CONTROL_DROPDOWNBOX_ADDRESSTYPE), addrType);
		}

		#endregion Address Panel Dropdown

		#endregion Rule Methods




	}
}
