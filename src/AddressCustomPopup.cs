using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// The address lookup popup that the address applets open with their locale's popup-only
	/// view. It searches the current addresses from the view's fields and the conditions it was
	/// given, lists them in Grid1, and closes with the picked row's grid state, or -1 on cancel.
	/// </summary>
	public class AddressCustomPopup : ChildVisualApplet
	{
		private string m_popupPage;
		private bool m_initialSearch;
		private DBOperativeCollection m_where;

		protected override string PageUrl
		{
			get { return PagePath + "/AddressCustomPopup.aspx"; }
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.Property.Address", "Address");
			return result;
		}

		protected override Result RetrieveStateSettings()
		{
			Result result = base.RetrieveStateSettings();
			m_popupPage = (string)GetStateValue("m_popupPage");
			m_initialSearch = (bool)GetStateValue("m_initialSearch");
			m_where = (DBOperativeCollection)GetStateValue("m_where");
			return result;
		}

		protected override void SaveStateSettings(bool final)
		{
			base.SaveStateSettings(final);
			SaveStateValue("m_popupPage", m_popupPage);
			SaveStateValue("m_initialSearch", m_initialSearch);
			SaveStateValue("m_where", m_where);
		}

		public Result InitView(bool modal, bool initialSearch, string popupPage)
		{
			return InitView(modal, initialSearch, popupPage, null);
		}

		public Result InitView(bool modal, bool initialSearch, string popupPage, DBOperativeCollection where)
		{
			m_popupPage = popupPage;
			m_initialSearch = initialSearch;
			m_where = where;
			return OpenModalWindow(PageUrl, 790, 536, "Select Address");
		}

		/// <summary>Shows the popup-only view; with an initial search, lists what the given conditions find.</summary>
		protected override Result InitialLoad()
		{
			Result result = SwapView("uccPopup", m_popupPage);
			if (result.IsSuccess && m_initialSearch)
				result = Search(m_where ?? new DBOperativeCollection());
			return result;
		}

		public Result Rule_Search()
		{
			return Search(new DBOperativeCollection());
		}

		private Result Search(DBOperativeCollection where)
		{
			IAddress address = (IAddress)CompList.GetByID("Address");
			DBOperativeCollection select = new DBOperativeCollection();
			Result result = address.GetSearchParams("Property", "Address", select, where, null, false, false);
			where.Add(new IDOperativeByCommonID("Property", "Address.IsCurrent", ComparisonOperator.Equal, true));
			DataSetPager data;
			result += GetSearchResults(out data, select, where);
			Grid grid = (Grid)FindControl("Grid1");
			if (result.IsSuccess && grid != null)
				result = grid.AddData(data.Tables[0]);
			return result;
		}

		public Result Rule_SelectInGrid()
		{
			return CloseModalView(GetControlValue("Grid1"));
		}

		public Result Rule_CancelSearch()
		{
			return CloseModalView(-1);
		}
	}
}
