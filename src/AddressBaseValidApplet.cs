/*
 * Supplies shared rules for address lookup dialogs: cancelling, adding the entered address,
 * picking a row from the search grid, and filling a grid with matching addresses. Each rule
 * returns a Result. A chosen or newly saved address key is handed back by closing the modal view
 * with it. The component list entry "Address" is the shared state: the add rule swaps it for a
 * copy before saving the original, and the grid loader reads its search parameters from the
 * address it is given.
 */
using System;
using System.Web;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Security;
using Welririx.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Billing;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddressBaseValidApplet.
	/// </summary>
	public abstract class AddressBaseValidApplet : ChildVisualApplet
	{
		#region public Result Rule_CancelSearch()
		public Result Rule_CancelSearch()
		{
			return CloseModalView();
		}
		#endregion

		#region public Result Rule_AddAddrClick()
		/// <summary>
		/// The address being saved leaves the component list, and a fresh component of the same
		/// moniker, filled by CopyFrom, takes its "Address" slot. Add is then called on the removed
		/// original, and its AddressKey is returned only if the add succeeds.
		/// </summary>
		public Result Rule_AddAddrClick()
		{
			Result res = Result.Success;
			IAddress address = (IAddress)this.CompList.GetByID("Address");

			this.CompList.Remove(address, "Address");
			IAddress lookupAddress = (IAddress)this.NewComponent(address.MonikerName);
			lookupAddress.CopyFrom(address, true, false, false, true);
			this.CompList.Add(lookupAddress, "Address");
			
			res += address.Add();
			if(res.IsSuccess)
			{
				res += CloseModalView(address.AddressKey);
			}

			return res;
		}
		#endregion
		

		#region public Result Rule_SelectInGrid()
		public Result Rule_SelectInGrid()
		{
			Result res = Result.Success;

			// A string key such as "42" goes through Convert.ToInt32, which throws FormatException
			// for non-numeric text.
			object objState = this.VContext.ControlValues["Grid1"];
			if ( objState is GridState ) 
			{
				// Stays 1 when the selected key is neither an int nor a non-empty string: no row
				// was picked, so the dialog stays open.
				int addressKey = 1;
				if ( ((GridState) objState).SelectedKey is int ) 
					addressKey = (int)((GridState) objState).SelectedKey;
				else if ( ((GridState) objState).SelectedKey is string ) 
				{
					string key = (string)((GridState) objState).SelectedKey;
					if( key != null && key.Length > 0 ) 
						addressKey = Convert.ToInt32(key);
				}

				// Nothing happens, and the dialog stays open, when the grid state is missing or
				// not a GridState, or no row is picked.
				if ( addressKey > 1 )
					res += CloseModalView(addressKey);
			}

			return res;
		}
		#endregion

		#region protected Result LoadSearchGrid(IAddress paramAddr, Grid grid)
		/// <summary>
		/// Builds a query from the address's own search parameters and limits it to current
		/// addresses whose ExpireDate is null or not earlier than the server's current date. It
		/// then runs the query and loads the first result table into grid.
		/// </summary>
		protected Result LoadSearchGrid(IAddress paramAddr, Grid grid)
		{
			Result result = Result.Success;
			DBOperativeCollection selectCols = new DBOperativeCollection();
			DBOperativeCollection whereClause = new DBOperativeCollection();
			DBOperativeCollection orderBy = new DBOperativeCollection();
			DataSetPager dsPager = null;
			SqlBuilder sqlBuilder = new SqlBuilder(paramAddr.UserInfo.GetProvider());

		
			sqlBuilder.InitializeQuery();

			result = paramAddr.GetSearchParams(
				"Property", 
				"Address",
				selectCols,
				whereClause,
				orderBy,
				false,
				true);


			whereClause.Add( new IDOperativeByCommonID(
				"Property", 
				"Address.IsCurrent", 
				ComparisonOperator.Equal, "Y") );

			//we only want to find addresses that are not expired

			DBOperativeCollection expireColShell = new DBOperativeCollection();
			expireColShell.Add( new IDOperativeByCommonID(
				"Property", 
				"Address.ExpireDate", 
				ComparisonOperator.IsNull, "null") );

			expireColShell.Add( new IDOperativeByCommonID(
				"Property", 
				"Address.ExpireDate", 
				ComparisonOperator.GreaterThanOrEqual, ServerApplication.GetDateNow() ) ); 

			whereClause.Add( new IDOpNestCollection(expireColShell, Concatinator.Or, Concatinator.And) );

			if (sqlBuilder != null)
			{
				sqlBuilder.InitializeQuery();
			}

			//Set the Select Columns
			if (sqlBuilder != null && result.IsSuccess && selectCols != null)
			{
				sqlBuilder.SetAllSelectColumns(selectCols);
			}

			//Set the Conditions
			if (sqlBuilder != null && result.IsSuccess && whereClause != null)
			{
				sqlBuilder.SetAllWhereOperatives(whereClause);
			}

			//Set the OrderBy
			if(sqlBuilder != null && orderBy != null && result.IsSuccess)
			{
				// Each pass takes the operative's first product family and replaces result, so
				// only the last AddOrderBy outcome decides whether the query runs.
				foreach ( IDOperativeByCommonID operative in orderBy )
				{
					result = sqlBuilder.AddOrderBy(operative.ProductFamilyAndTableArray[0].sProductFamily, operative.QualifiedCommonID);
				}
			}






            if (paramAddr is ITypedAddress)
            {
                AddressType addrType = ((ITypedAddress)paramAddr).Type;
                string addrDB = "";
                // Maps the address type to a one-letter code: Street to A, Block to B,
                // Intersection to I, Range to R. Any other type leaves addrDB empty, and no Type
                // condition is added to whereClause.
                switch (addrType)
                {
                    case AddressType.Street:
                        addrDB = "A";
                        break;
                    case AddressType.Block:
                        addrDB = "B";
                        break;

                    case AddressType.Intersection:
                        addrDB = "I";
                        break;

                    case AddressType.Range:
                        addrDB = "R";
                        break;
                }


                if (!string.IsNullOrEmpty(addrDB))
                {
                    whereClause.Add(new IDOperativeByCommonID(
                        "Property",
                        "Address.Type",
                        ComparisonOperator.Equal, addrDB));
                }
            }

			if (sqlBuilder != null && result.IsSuccess)
				result = sqlBuilder.ExecuteSql(ref dsPager);


			// At this point whereClause always holds at least the IsCurrent condition. The grid is
			// filled when the query succeeded, returned a pager with at least one table, and grid
			// is not null; only table 0 is used.
			if( result.IsSuccess && whereClause.Count > 0 && dsPager != null )
			{
				if ( dsPager.Tables.Count > 0 )
				{
					DataTablePager dt = dsPager.Tables[0];
					if ( dt != null && grid != null ) 
					{
						grid.AddData( dt, true );
					}
				}
			}			
			return result;
		}
		#endregion

	}
}
