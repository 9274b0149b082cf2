using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Workflow;
using Welririx.UI.Curo;

namespace Welririx.Property
{
	/// <summary>
	/// Selects an address
	/// </summary>
	/// <remarks>
	/// The applet page is [CTX]/(AUTOTRIM)/(DATA,VC+CRVIEW)/AddressApplet/AddressPopup.aspx
	/// </remarks>
	public partial class AddressPopupApplet : ChildVisualApplet
	{
		/// <summary>
		/// Overridden to set the url of the applet page
		/// </summary>
		protected override string PageUrl
		{
			// The page sits in the same folder as the applet, so only the file name is appended to
			// PagePath.
			get
			{
				return PagePath + "/AddressPopup.aspx";
			}
		}
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <returns>Result</returns>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

			if (result.IsSuccess)
			{
				// Rule_ClearForm and Rule_Search fetch this component by the ID "Address", so that
				// ID must stay in step with those lookups.
				CompList.Add("Welririx.Property.Address", "Address");
			}

			return result;
		}

		/// <summary>
		/// Opens the address selection window
		/// </summary>
		/// <returns>Result</returns>
		public Result InitView()
		{
			// Both overloads open the same window; the string argument has no effect.
			return InitView(string.Empty);
		}

		/// <summary>
		/// Opens the address selection window
		/// </summary>
		/// <param name="strTemp">not used</param>
		/// <returns>Result</returns>
		public Result InitView(string strTemp)
		{
			Result result = Result.Success;

			// The window is 790 by 536 and is opened as modal, so the caller waits until
			// CloseModalView runs.
			result = OpenModalWindow(PageUrl, 790, 536, "Select Address");

			return result;
		}

        #region Rule Methods
		/// <summary>
		/// Add new address
		/// </summary>
		/// <returns>Result</returns>
		public Result Rule_AddAddress()
		{
			Result result = Result.Success;

			// Rule_OnAddClose is called back when the create applet closes, and it passes on the
			// new address key.
			result = CallChildApplet("Welririx.Property.AddressCreateApplet", new EventDelegate(Rule_OnAddClose));

			return result;
		}

		/// <summary>
		/// close the applet after addess has been created
		/// </summary>
		/// <param name="keys">list of key</param>
		/// <returns>Result</returns>
		public Result Rule_OnAddClose(params object[] keys)
		{
			Result result = Result.Success;

			// If no key comes back, the create step was cancelled and this popup stays open.
			if (keys.Length > 0)
			{
				// The first key must be a boxed int; any other type makes this cast throw.
				result += CloseModalView((int)keys[0]);
			}

			return result;
		}

		/// <summary>
		/// Cancels the search and closes the modal window.
		/// </summary>
		/// <returns>Result</returns>
		public Result Rule_CancelSearch()
		{
			// -1 is the value passed back to the caller when no address was picked.
			return CloseModalView(-1);
		}

		/// <summary>
		/// Clear the search form
		/// </summary>
		/// <returns>Result</returns>
		public Result Rule_ClearForm()
		{
			Result result = Result.Success;
			IAddress oAddress = (IAddress)CompList.GetByID("Address");

			oAddress.Clear();

			return result;
		}

		/// <summary>
		/// search address
		/// </summary>
		/// <returns>Result</returns>
		public Result Rule_Search()
		{
			Result result = Result.Success;

			DataSetPager pager = null;

			IAddress oAddress = (IAddress)CompList.GetByID("Address");

			if (result.IsSuccess)
			{
				// Create the SQL Builder object  and point it to the
				// user's default provider.
				SqlBuilder oSQL = new SqlBuilder(Context.CurrentUser.UsersDefaultProvider);

				// selected column list (operatives are shared, assemble in same way for select, where, order)
				DBOperativeCollection selectProdOps = new DBOperativeCollection();
				DBOperativeCollection orderProdOps = new DBOperativeCollection();

				// condition list
				DBOperativeCollection conditionOps = new DBOperativeCollection();

                // The select, where and order lists are filled by the search child applet, which
                // holds the search form fields.
                VisualDelegate childDelegate = FindChild("Welririx.Property.AddressSearchApplet");

                VisualApplet child;
                result = VisualApplet.GetAppletInstance(out child, new VisualContext(null, Page, null, childDelegate.AppletID, childDelegate.Moniker, VContext.Data));

				// Asked only when GetAppletInstance found the child; either failure stops the query.
				if (result.IsSuccess)
					result = child.GetSearchParams(selectProdOps, conditionOps, orderProdOps, false);

				if (oSQL != null)
				{
					// Establish the query.
					oSQL.InitializeQuery();
				}
				
				// parameter
				if (oSQL != null && result.IsSuccess)
				{
					if (selectProdOps != null)
					{
						oSQL.SetAllSelectColumns(selectProdOps);
					}
				}
				// if good from Common Applet
				// parameter
				
				if (oSQL != null && result.IsSuccess)
				{
					if (conditionOps != null)
					{
						oSQL.SetAllWhereOperatives(conditionOps);
					}
				}
				
				if (orderProdOps != null && result.IsSuccess)
				{
					// The order columns are added in the same order the child returned them, so
					// that order sets the sort priority.
					foreach (IDOperativeByCommonID prod in orderProdOps)
					{
						// may not be a table based product
						result += oSQL.AddOrderBy(prod.ProductFamilyAndTableArray[0].sProductFamily, prod.QualifiedCommonID);
					}
				}
				
				if (result.IsSuccess)
				{
					result = oSQL.ExecuteSql(ref pager);
				}
			}// if(result.IsSuccess)

			// An empty result set with no tables leaves the grid holding its previous rows.
			if (result.IsSuccess && result.IsSuccess && pager != null && pager.Tables.Count > 0)
			{
				DataTablePager dtPager = null;

				if (pager != null && pager.Tables.Count > 0)
				{
					dtPager = pager.Tables[0];
				}

				Grid grid = (Grid)this.FindControl("grdAddressPopup");
				if (grid != null)
				{
					if (dtPager != null)
					{
						// Select Data in a Grid
						// Add will Clear then add
						grid.AddData(dtPager, true);
					}
				}
				else
				{
					// When the grid control is not on this request, the rows go into its saved
					// state so they show on the next render.
					GridState gStateDef = (GridState)this.GetControlValue("grdAddressPopup");
					if (gStateDef != null)
					{
						// Set Data in GridState
						// AddData will Clear then add
						gStateDef.AddData(dtPager, false, true);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the SubProductKey of the selected address
		/// </summary>
		/// <returns>Result</returns>
		public Result Rule_SelectInGrid()
		{
			Result result = Result.Success;
			object val = VContext.ControlValues["grdAddressPopup"];

			if ((val is GridState) && (((GridState)val).SelectedKey != null))
			{
				// SelectedKey must be a boxed int; the key is passed back to the caller as the
				// chosen address.
				result += CloseModalView((int)((GridState)val).SelectedKey);
			}

			return result;
		}
        #endregion
    }
}
