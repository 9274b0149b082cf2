using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web.Controls;

namespace Welririx.UI.Web
{
	/// <summary>
	/// The search window OpenCustomSearchWindow opens: it shows the given view in SearchWindow.aspx
	/// and searches from it. The grid's columns (their Binds, qualified ids) are what it selects;
	/// each filled search box adds a Like condition on its Bind, to the conditions it was given.
	/// Preloaded rows are shown instead of a first search. It closes with the grid's state, the
	/// picked row's key in SelectedKey, or -1 on cancel.
	/// </summary>
	public class SearchWindowApplet : ChildVisualApplet
	{
		private string m_view;
		private bool m_initialSearch;
		private DBOperativeCollection m_where;
		private DataTablePager m_initialData;

		protected internal override string PageUrl { get { return PagePath + "/SearchWindow.aspx"; } }

		protected internal override Result RetrieveStateSettings()
		{
			Result result = base.RetrieveStateSettings();
			m_view = (string)GetStateValue("m_view");
			m_initialSearch = (bool)GetStateValue("m_initialSearch");
			m_where = (DBOperativeCollection)GetStateValue("m_where");
			m_initialData = (DataTablePager)GetStateValue("m_initialData");
			return result;
		}

		protected internal override void SaveStateSettings(bool final)
		{
			base.SaveStateSettings(final);
			SaveStateValue("m_view", m_view);
			SaveStateValue("m_initialSearch", m_initialSearch);
			SaveStateValue("m_where", m_where);
			SaveStateValue("m_initialData", m_initialData);
		}

		public Result InitView(bool modal, bool initialSearch, string view)
		{
			return InitView(modal, initialSearch, view, null, null);
		}

		public Result InitView(bool modal, bool initialSearch, string view, DBOperativeCollection where)
		{
			return InitView(modal, initialSearch, view, null, where);
		}

		public Result InitView(bool modal, bool initialSearch, string view, DataTablePager initialData, DBOperativeCollection where)
		{
			m_view = view;
			m_initialSearch = initialSearch;
			m_initialData = initialData;
			m_where = where ?? new DBOperativeCollection();
			return OpenModalWindow(PageUrl, 790, 536, "Search");
		}

		protected internal override Result InitialLoad()
		{
			Result result = SwapView("uccSearch", m_view);
			Grid grid = ResultGrid;
			if (result.IsSuccess && grid != null && m_initialData != null)
				result = grid.AddData(m_initialData);
			else if (result.IsSuccess && m_initialSearch)
				result = Rule_Search();
			return result;
		}

		private Grid ResultGrid
		{
			get
			{
				foreach (Grid grid in Controls.Page.Descendants<Grid>(ViewRoot))
					return grid;
				return null;
			}
		}

		/// <summary>Conditions every search of this window adds; none here.</summary>
		protected virtual void AddConditions(DBOperativeCollection where) { }

		public Result Rule_Search()
		{
			Grid grid = ResultGrid;
			if (grid == null)
				return Result.Success;
			DBOperativeCollection select = new DBOperativeCollection();
			DBOperativeCollection where = new DBOperativeCollection();
			foreach (GridColumn column in grid.Controls.OfType<GridColumn>())
				if (!string.IsNullOrEmpty(column.Bind))
					select.Add(new IDOperativeByCommonID("", column.Bind));
			foreach (object condition in m_where)
				if (condition is IDOpNestCollection)
					where.Add((IDOpNestCollection)condition);
				else
					where.Add((IDOperativeByCommonID)condition);
			foreach (EditBox box in Controls.Page.Descendants<EditBox>(ViewRoot))
			{
				string text = GetControlValue(box.ID) as string;
				if (!string.IsNullOrEmpty(box.Bind) && !string.IsNullOrEmpty(text))
					where.Add(new IDOperativeByCommonID("", box.Bind, ComparisonOperator.Like, text));
			}
			AddConditions(where);
			DataSetPager data;
			Result result = GetSearchResults(out data, select, where);
			return result.IsSuccess ? grid.AddData(data.Tables[0]) : result;
		}

		/// <summary>Closes with the grid's state; its SelectedKey is the picked row's key as text.</summary>
		public Result Rule_SelectInGrid()
		{
			GridState picked = (GridState)GetControlValue(ResultGrid.ID);
			picked.SelectedKey = Converter.CastToString(picked.SelectedKey);
			return CloseModalView(picked);
		}

		public Result InitView(bool modal, bool initialSearch, string view, bool unused, bool unused2, string family, string expireColumn)
		{
			DBOperativeCollection unexpired = new DBOperativeCollection();
			unexpired.Add(new IDOperativeByCommonID(family, expireColumn, ComparisonOperator.IsNull, "null"));
			unexpired.Add(new IDOperativeByCommonID(family, expireColumn, ComparisonOperator.GreaterThanOrEqual, ServerApplication.GetDateNow()));
			DBOperativeCollection where = new DBOperativeCollection();
			where.Add(new IDOpNestCollection(unexpired, Concatinator.Or, Concatinator.And));
			return InitView(modal, initialSearch, view, where);
		}

		public Result Rule_CancelSearch()
		{
			return CloseModalView(-1);
		}
	}
}
