using System;
using System.Collections;
using Welririx.Core.Business;

namespace Welririx.UI.Web
{
	/// <summary>
	/// What the session keeps of one running applet between requests: its id, moniker, parent and
	/// callback, state bag, component list, primary key, current view and the saved state of its
	/// view's controls (grids). A contained applet names the container it shows in; Swaps holds
	/// the views swapped into the applet's other containers; Pending, the commands given while its
	/// view was not on the page.
	/// </summary>
	[Serializable]
	public class AppletInstance
	{
		public string Id;
		public string Moniker;
		public string ParentId;
		public string Callback;
		public string View;
		public string Container;
		public bool Ended;
		public object PrimaryKey = 1;
		public readonly Hashtable State = new Hashtable();
		public readonly Hashtable ControlStates = new Hashtable();
		public readonly ComponentList CompList = new ComponentList();
		public readonly Hashtable Swaps = new Hashtable();
		public readonly ArrayList Pending = new ArrayList();
	}
}
