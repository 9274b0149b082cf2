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
	/// view was not on the page; Dynamic, the controls built at run time (DynamicGUI), by the
	/// control they were built into; Windows, by page, the state its controls were last shown with.
	/// </summary>
	[Serializable]
	public class AppletInstance
	{
		public string Id;
		public string Moniker;
		public string ParentId;
		public string Callback;
		/// <summary>A method to run with its values when the applet's page shows again (after a modal view closed over it).</summary>
		public object[] PendingCall;
		public string View;
		/// <summary>The views under the current one, when it was opened as a modal view over them.</summary>
		public readonly ArrayList Views = new ArrayList();
		/// <summary>The views InitialLoad has set up; coming back to one does not set it up again.</summary>
		public readonly ArrayList LoadedViews = new ArrayList();
		public string Container;
		public string Bind;
		/// <summary>The key of the bound value a contained applet was started with.</summary>
		public string BoundKey;
		public bool Ended;
		/// <summary>Set by DefaultCloseRule: the applet closes when the request's rule has run.</summary>
		public bool Closing;
		public object PrimaryKey = 1;
		public readonly Hashtable State = new Hashtable();
		public readonly Hashtable ControlStates = new Hashtable();
		public readonly ComponentList CompList = new ComponentList();
		public readonly Hashtable Swaps = new Hashtable();
		public readonly ArrayList Pending = new ArrayList();
		public readonly Hashtable Dynamic = new Hashtable();
		public readonly Hashtable Windows = new Hashtable();
	}
}
