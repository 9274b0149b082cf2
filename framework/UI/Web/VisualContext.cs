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

		public VisualContext() { ControlValues = new Hashtable(); }
	}
}
