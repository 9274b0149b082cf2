// Stand-in: the search page of the search module. It holds the configured locale's address
// search applet in one container; Search runs its DoSearch and lists the rows; a click on a row
// shows the locale's detail applet with that key in a second container.
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Search
{
	public class SearchApplet : VisualApplet
	{
		/// <summary>The hit the detail container shows.</summary>
		public object SelectedKey { get { return GetStateValue("SelectedKey"); } }

		public override Result InitView()
		{
			string prefix = "Welririx.Property.Addr" + ComponentFactory.AddressLocale.ToUpperInvariant();
			SaveStateValue("SearchMoniker", prefix + "BrowserSearchApplet");
			SaveStateValue("DetailMoniker", prefix + "BrowserDetailApplet");
			return SetViewPage("~/stubs/SearchPage.aspx");
		}

		public Result Search()
		{
			VisualDelegate search = FindChild((string)GetStateValue("SearchMoniker"));
			DataSetPager found = null;
			Result result = AppletRuntime.Run((string)search.AppletID, applet =>
			{
				DataSetPager data;
				Result done = ((BrowserSearchApplet)applet).DoSearch(out data);
				found = data;
				return done;
			});
			Grid grid = (Grid)FindControl("grdResults");
			if (result.IsSuccess)
				grid.AddData(found.Tables[0]);
			return result;
		}

		public Result ShowDetail(string key)
		{
			SaveStateValue("SelectedKey", int.Parse(key));
			VisualDelegate detail = FindChild((string)GetStateValue("DetailMoniker"));
			if (detail != null)
				AppletRuntime.Run((string)detail.AppletID, applet => { AppletRuntime.End(applet); return Result.Success; });
			return SetViewPage("~/stubs/SearchPage.aspx");
		}
	}

	public class SearchPage : Page
	{
		protected AddressControl uccSearch;
		protected UserControlContainer uccDetail;

		/// <summary>The containers hold the applets the page was started for; the detail one once a hit is picked.</summary>
		protected override void OnLoad(EventArgs e)
		{
			AppletInstance page = AppletRuntime.Store[Request.QueryString["aid"] ?? ""] as AppletInstance;
			if (page != null)
			{
				uccSearch.Moniker = (string)page.State["SearchMoniker"];
				string detail = (string)page.State["DetailMoniker"];
				if (page.State["SelectedKey"] != null && AppletRuntime.FindAppletType(detail) != null)
					uccDetail.Moniker = detail;
			}
			base.OnLoad(e);
		}
	}
}
