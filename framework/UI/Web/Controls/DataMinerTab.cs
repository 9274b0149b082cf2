using Welririx.Core;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// The DataMiner tabs that other modules register for a family ("Address"). None is
	/// registered with this module, so there are none to count or show.
	/// </summary>
	public class DataMinerTab
	{
		public const long NoVisibleTabs = 30801L;

		public Result CountDataMinerTab(string family, string parentMoniker, VisualApplet applet, ref int count)
		{
			count = 0;
			return Result.Success;
		}

		public Result CreateDataMinerTab(string tabPaneId, string family, string parentMoniker, Page page, VisualApplet applet)
		{
			return new Result(NoVisibleTabs, ResultSeverity.Warning, "No visible Dataminer tabs are configured for " + family + ".");
		}
	}
}
