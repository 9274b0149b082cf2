using System.Collections;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web.Controls;

namespace Welririx.UI.Web
{
	/// <summary>A search criteria panel in a container of a search page: Search runs DoSearch.</summary>
	public abstract class BrowserSearchApplet : ContainedVisualApplet
	{
		/// <summary>Runs the search of the posted criteria.</summary>
		public virtual Result DoSearch(out DataSetPager data)
		{
			DBOperativeCollection select = new DBOperativeCollection();
			DBOperativeCollection where = new DBOperativeCollection();
			Result result = GetSearchParams(select, where, null, false);
			return result + GetSearchResults(out data, select, where);
		}

		/// <summary>The conditions of criteria given as (control ID, value) pairs.</summary>
		public virtual Result GetSearchParams(IDictionaryEnumerator controlValues, string family, string prefix, DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection order, bool keysOnly)
		{
			return Result.Success;
		}

		public virtual Result GetSearchParams(string family, string prefix, DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection order, bool keysOnly)
		{
			return Result.Success;
		}

		public virtual bool OrderByDisplayText { get { return false; } }

		/// <summary>Starts in the container showing the given criteria panel instead of PageUrl.</summary>
		public Result InitViewEx(object key, UserControlContainer ucc, string panelPath)
		{
			Result result = InitViewEx(key, ucc.ClientID);
			Instance.View = panelPath;
			return result;
		}
	}

	/// <summary>The detail of a search hit, in a container of the search page.</summary>
	public abstract class BrowserDetailApplet : ContainedVisualApplet
	{
	}
}
