/*
 * Adds keyed loading, field enabling and address-match searching on top of AddressBaseFullApplet.
 * LoadAddress loads by key and then swaps the caller's container to the view ConvertAddrTypeToPage
 * gives. A field change on an Address component that is unloaded or dirty runs PerformSearch. That
 * method builds a SQL query from the component's search parameters, limits it to rows whose
 * ExpireDate is null or not before now, runs it and hands the first result table to the parent
 * through PerformAddrSearchComplete.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddressBaseCompactApplet.
    /// </summary>
    abstract public class AddressBaseCompactApplet : AddressBaseFullApplet
    {
        #region Public Methods

        /// <summary>
        /// Disables all addr fields in both compact and range api's.
        /// </summary>
        /// <returns></returns>
        public Result DisableAddressControls()
        {
            // Always returns Success, whatever EnableDisableAddressFields does with the flag;
            // EnableAddressControls below works the same way with true.
            Result result = Result.Success;
            EnableDisableAddressFields(false);
            return result;
        }

        /// <summary>
        /// Enables all addr fields in both compact and range api's.
        /// </summary>
        /// <returns></returns>
        public Result EnableAddressControls()
        {
            Result result = Result.Success;
            EnableDisableAddressFields(true);
            return result;
        }
        /// <summary>
        /// Loads the address with the specified address key.
        /// </summary>
        /// <param name="intAddrKey">intAddrKey</param>
        /// <returns></returns>
        public Result LoadAddress(int intAddrKey)
        {
            Result result = Result.Success;

			result = LoadAddress(intAddrKey, true);

			string strView = "";
			// A null or empty view path leaves the current view as it is; otherwise the container
			// named by m_strCallersUCCID is swapped to PagePath plus that path.
			ConvertAddrTypeToPage(out strView);
			if (strView != null && strView.Length > 0)
			{
				result = SwapView(m_strCallersUCCID, PagePath + strView);
			}
			return result;
        }
        
        /// <summary>
        /// Sets the address if an address match is found.
        /// </summary>
        /// <returns></returns>
        public Result OnChangeOfAnyField()
        {
            Result result = Result.Success;
            IAddress address = (IAddress)CompList.GetByID("Address");
            if (address != null)
            {
                // An already loaded Address with no unsaved changes skips the query; with no
                // Address component, Success comes back untouched.
                if (!address.IsLoaded || address.IsDirty())
                {
                    result = PerformSearch();
                }
            }
            return result;
        }

        /// <summary>
        /// Performs the search of the database when attempting to find an address match.
        /// </summary>
        /// <returns></returns>
        public virtual Result PerformSearch()
        {
            Result result = Result.Success;
            IAddress address = (IAddress)CompList.GetByID("Address");
            DBOperativeCollection selCol = new DBOperativeCollection();
            DBOperativeCollection whereCol = new DBOperativeCollection();
            DBOperativeCollection orderCol = new DBOperativeCollection();

            result = address.GetSearchParams("Property", "Address", selCol,
                whereCol, orderCol, false, false);

            // With no where conditions nothing is queried and the parent is not told; the
            // GetSearchParams result is returned.
            if (whereCol.Count > 0)
            {
                // Get any address that is (active or terminated or future)
                DBOperativeCollection whereAddrDateCol = new DBOperativeCollection();
                // Two ExpireDate tests, null or on or after the server's current date, go into one
                // nested group given Or and And, added to the other conditions.
                whereAddrDateCol.Add(new IDOperativeByCommonID("Property", "Address.ExpireDate",
                   ComparisonOperator.IsNull, "null"));
                whereAddrDateCol.Add(new IDOperativeByCommonID("Property", "Address.ExpireDate",
                    ComparisonOperator.GreaterEqual, Welririx.Core.ServerApplication.GetDateNow()));
                whereCol.Add(new IDOpNestCollection(whereAddrDateCol, 
                Concatinator.Or, Concatinator.And));

                SqlBuilder sqlBuilder = new SqlBuilder(this.Context.CurrentUser.GetProvider());

                DataSetPager pager = null;
                string strSql = null;

                if (sqlBuilder != null)
                    sqlBuilder.InitializeQuery();

                if (sqlBuilder != null && result.IsSuccess && selCol != null)
                    sqlBuilder.SetAllSelectColumns(selCol);

                if (sqlBuilder != null && result.IsSuccess && whereCol != null)
                    sqlBuilder.SetAllWhereOperatives(whereCol);

                if (orderCol != null && result.IsSuccess)
                {
                    foreach (IDOperativeByCommonID obj in orderCol)
                    {
                        // Each order operative is added by the product family of its first table
                        // and its qualified common ID.
                        result = sqlBuilder.AddOrderBy(obj.ProductFamilyAndTableArray[0].sProductFamily, obj.QualifiedCommonID);
                    }
                }

                if (result.IsSuccess)
                    result = sqlBuilder.ExecuteSql(null, null, ref pager, ref strSql);

                DataTablePager pagerTable = null;

                // Only the first table is passed on; with no pager or no tables, the parent gets
                // null.
                if (pager != null && pager.Tables.Count > 0)
                    pagerTable = pager.Tables[0];

                result = CallParentDelegate("PerformAddrSearchComplete", pagerTable);
            }
            return result;
        }

        #endregion
    }
}
