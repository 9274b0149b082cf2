using System;
using System.Collections;
using Welririx.Core.Business;

namespace Welririx.UI.Web
{
	/// <summary>
	/// What the session keeps of one running applet between requests: its id, moniker, parent and
	/// callback, state bag, component list, primary key, current view and the saved state of its
	/// view's controls (grids).
	/// </summary>
	[Serializable]
	public class AppletInstance
	{
		public string Id;
		public string Moniker;
		public string ParentId;
		public string Callback;
		public string View;
		public object PrimaryKey = 1;
		public readonly Hashtable State = new Hashtable();
		public readonly Hashtable ControlStates = new Hashtable();
		public readonly ComponentList CompList = new ComponentList();
	}
}
