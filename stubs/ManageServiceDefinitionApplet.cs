// Stand-in: the billing module's service-definition chooser. It lists the service options of its
// table and closes with the key of the one picked (or -1 on cancel).
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Billing
{
	public class ManageServiceDefinitionApplet : ChildVisualApplet
	{
		public Result InitView(string category)
		{
			return OpenModalWindow("~/stubs/ServiceDefinitions.aspx", 600, 400, "Service definitions");
		}

		protected override Result InitialLoad()
		{
			DBOperativeCollection select = new DBOperativeCollection();
			foreach (string column in new[] { "ServiceOptionsKey", "ServiceDefinition.Service", "ServiceDistrict.Code", "Class.Code" })
				select.Add(new IDOperativeByCommonID("Billing", "ServiceOptions." + column));
			DBOperativeCollection where = new DBOperativeCollection();
			where.Add(new IDOperativeByCommonID("Billing", "ServiceOptions.ServiceOptionsKey", ComparisonOperator.GreaterThanOrEqual, 2));
			DataSetPager data;
			Result result = GetSearchResults(out data, select, where);
			if (result.IsSuccess)
				((Grid)FindControl("grdOptions")).AddData(data.Tables[0]);
			return result;
		}

		public Result Pick(string key) { return CloseModalView(int.Parse(key)); }

		public Result Cancel() { return CloseModalView(-1); }
	}
}
