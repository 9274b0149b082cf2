using System;
using System.Web.UI;
using Welririx.Core;

namespace Welririx.UI.Web
{
	/// <summary>An applet with a view: the page or control it shows and the rules its controls raise.</summary>
	public abstract class VisualApplet : Applet
	{
		private VisualContext m_context;

		/// <summary>The view page handling this request, or null outside one.</summary>
		public Welririx.UI.Web.Controls.Page Page { get; internal set; }

		public VisualContext VContext
		{
			get { return m_context ?? (m_context = new VisualContext { InstanceId = Instance.Id, Page = Page }); }
			internal set { m_context = value; }
		}

		/// <summary>Opens the applet's view: by default PageUrl.</summary>
		public virtual Result InitView() { return SetViewPage(PageUrl); }

		protected internal virtual Result InitialLoad() { return Result.Success; }

		/// <summary>Makes url the applet's page; the browser goes there when the request ends.</summary>
		public Result SetViewPage(string url)
		{
			Instance.View = url;
			AppletRuntime.Redirect = AppletRuntime.ViewUrl(Instance);
			return Result.Success;
		}

		public Result SetViewPage(string url, bool unused) { return SetViewPage(url); }

		/// <summary>The server control of the current view with that ID, or null when it is not on this request.</summary>
		public Control FindControl(string id)
		{
			return Page == null ? null : Find(Page, id);
		}

		private static Control Find(Control parent, string id)
		{
			foreach (Control child in parent.Controls)
			{
				if (child.ID == id)
					return child;
				Control found = Find(child, id);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>The posted value of a control: a string, or a GridState for a grid.</summary>
		public object GetControlValue(string id)
		{
			object value = VContext.ControlValues[id];
			return value ?? Instance.ControlStates[id];
		}
	}
}
