using System.Collections;

namespace Welririx.UI.Web
{
	/// <summary>What a request brought: the control that raised it and the posted control values.</summary>
	public class VisualContext
	{
		public string SourceID { get; set; }
		public object InstanceId { get; set; }
		public object Data { get; set; }
		public object Page { get; set; }
		public Hashtable ControlValues { get; private set; }

		/// <summary>The applet the context is of, by its moniker.</summary>
		public string Moniker { get; set; }

		public VisualContext() { ControlValues = new Hashtable(); }

		/// <summary>The context of another applet (instanceId, moniker) on a page.</summary>
		public VisualContext(string sourceId, object page, Hashtable controlValues, object instanceId, string moniker, object data)
		{
			SourceID = sourceId;
			Page = page;
			ControlValues = controlValues ?? new Hashtable();
			InstanceId = instanceId;
			Moniker = moniker;
			Data = data;
		}
	}
}
