using System.Collections;

namespace Welririx.Core
{
	/// <summary>A child component that an agency attaches to a page's business object.</summary>
	public class AgencyPageExtension
	{
		public string ChildMoniker { get; set; }
		public string ParentCompListID { get; set; }
		public string ParentProperty { get; set; }
		public string ChildProperty { get; set; }
	}

	/// <summary>The agency extensions of a page.</summary>
	public class AgencyPageExtensionColl : IEnumerable
	{
		public readonly ArrayList List = new ArrayList();

		public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
	}

	public static class Moniker
	{
		/// <summary>The class name of a moniker: "Welririx.Property.Address" gives "Address".</summary>
		public static string GetCompName(string moniker)
		{
			return moniker.Substring(moniker.LastIndexOf('.') + 1);
		}
	}

	public static partial class ServerApplication
	{
		/// <summary>No agency extensions are configured with this module, so every page has none.</summary>
		public static Result GetPageExtensionCollection(string family, string applet, string page, ref AgencyPageExtensionColl extensions)
		{
			extensions = new AgencyPageExtensionColl();
			return Result.Success;
		}

		/// <summary>No DataMiner tabs are registered with this module (see DataMinerTab).</summary>
		public static Result CallDataMiner(object component, string caller, string family)
		{
			return new Result(Welririx.UI.Web.Controls.DataMinerTab.NoVisibleTabs, ResultSeverity.Warning, "No visible Dataminer tabs are configured for " + family + ".");
		}
	}
}
