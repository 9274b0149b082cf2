using System;
using System.Collections;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Security;

namespace Welririx.UI.Web
{
	/// <summary>
	/// The root of every applet: its lifecycle and what it keeps between requests. The runtime
	/// makes the object again on each request and hands it its session-held instance.
	/// </summary>
	public class AppletContext
	{
		public SystemUser CurrentUser { get { return SystemUser.Current; } }
	}

	public abstract class Applet
	{
		internal AppletInstance Instance { get; set; }

		/// <summary>The folder of the applet's views: the web root.</summary>
		protected string PagePath { get { return "~"; } }

		/// <summary>The applet's view; by default the ascx named after its class.</summary>
		protected internal virtual string PageUrl { get { return PagePath + "/" + GetType().Name + ".ascx"; } }

		public ComponentList CompList { get { return Instance.CompList; } }

		public object PrimaryKey
		{
			get { return Instance.PrimaryKey; }
			set { Instance.PrimaryKey = value; }
		}

		/// <summary>The built-in user: every right, no licence.</summary>
		public SystemUser CurrentUser { get { return SystemUser.Current; } }

		/// <summary>Where the applet runs: its user.</summary>
		public AppletContext Context { get { return new AppletContext(); } }

		public IComponent NewComponent(string moniker) { return ComponentFactory.Create(moniker); }

		public IComponent NewComponent(string moniker, SystemUser user) { return ComponentFactory.Create(moniker); }

		public T NewComponent<T>() where T : class { return ComponentFactory.Create<T>(); }

		public T NewComponent<T>(SystemUser user) where T : class { return ComponentFactory.Create<T>(); }

		protected internal virtual Result SetDefaultValues() { return Result.Success; }

		protected internal virtual Result RetrieveStateSettings() { return Result.Success; }

		/// <summary>Keeps the instance in the session, unless it ended; final is false while a child has control.</summary>
		protected internal virtual void SaveStateSettings(bool final)
		{
			if (!Instance.Ended)
				AppletRuntime.Store[Instance.Id] = Instance;
		}

		protected internal virtual void CleanUpStateSettings() { }

		public object GetStateValue(string key) { return Instance.State[key]; }

		public void SaveStateValue(string key, object value) { Instance.State[key] = value; }

		public void ClearStateValue(string key) { Instance.State.Remove(key); }
	}
}
