using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using Welririx.Core;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A command for the page, applied to its server controls before they render.</summary>
	public interface IPageCommand
	{
		void Apply(Page page);
	}

	/// <summary>A control whose posted value the page hands to the applet in VContext.ControlValues.</summary>
	public interface IPostedControl
	{
		object GetPostedValue(HttpRequest request, string sourceId, string argument);
	}

	/// <summary>
	/// A control whose state the applet keeps between requests of its view, as a window keeps its
	/// objects: what the applet last set it to is shown again.
	/// </summary>
	public interface IWindowObject
	{
		object WindowState { get; set; }
	}

	/// <summary>A control that shows a value of the applet's components: Bind is "component id.property path".</summary>
	public interface IBoundControl
	{
		string Bind { get; }
		object Value { get; set; }
	}

	/// <summary>
	/// A view page. It finds its applet from the query string ("aid"), starts or restores the
	/// applets of its containers, loads their views and calls their InitialLoad, calls the page
	/// applet's InitialLoad when its view is first shown, shows the controls as they were left
	/// (window state, controls built at run time), and on a postback reads the posted control values into the components
	/// they are bound to and runs the rule that the control raised on the applet that owns it.
	/// Then it saves the applets, shows the components' values in the bound controls and shows
	/// what went wrong, if anything.
	/// </summary>
	public class Page : System.Web.UI.Page
	{
		public const string RuleField = "__WXRULE";
		public const string SourceField = "__WXSOURCE";
		public const string ArgumentField = "__WXARG";

		private readonly ArrayList m_commands = new ArrayList();
		private readonly ArrayList m_messages = new ArrayList();
		private readonly List<VisualApplet> m_applets = new List<VisualApplet>();
		private readonly Hashtable m_replayed = new Hashtable();
		private readonly VisualApplet m_keeper;

		/// <summary>The applets keep the state of the controls (window state), not the page's view state.</summary>
		public Page() { EnableViewState = false; }

		/// <summary>A page for an applet whose view is not on this request: it keeps the commands for later.</summary>
		internal Page(VisualApplet keeper) : this() { m_keeper = keeper; }

		/// <summary>The applet of this view.</summary>
		public VisualApplet Applet { get; private set; }

		public string HeaderTitle { get; set; }

		public bool HasMenu { get; set; }

		public string ViewPage { get { return VirtualPathUtility.GetFileName(Request.Path); } }

		public Result AddCommand(object cmd)
		{
			if (m_keeper != null)
				m_keeper.Instance.Pending.Add(cmd);
			else
				m_commands.Add(cmd);
			return Result.Success;
		}

		/// <summary>Shows a text at the top of the page.</summary>
		public void ShowMessage(string text)
		{
			if (!string.IsNullOrEmpty(text))
				m_messages.Add(HttpUtility.HtmlEncode(text));
		}

		/// <summary>Shows html (a message box) at the top of the page.</summary>
		internal void ShowHtml(string html) { m_messages.Add(html); }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			AppletRuntime.Redirect = null;
			VisualApplet applet;
			Result result = AppletRuntime.Load(Request.QueryString["aid"], out applet);
			string rule = Request.Form[RuleField];
			if (result.IsSuccess)
			{
				Applet = applet;
				result = Attach(applet, this);
				Restore(applet);
				if (rule == null && !applet.Instance.LoadedViews.Contains(applet.Instance.View))
				{
					// The view is set up when it is first shown; shown again, it is as it was left.
					applet.Instance.LoadedViews.Add(applet.Instance.View);
					result += Safely(applet.InitialLoad);
					// A TabPane shows its first tab, filled by its rule, until another is chosen.
					foreach (TabPane pane in Descendants<TabPane>(this))
						foreach (TabPage tab in pane.Pages)
							if (pane.ActivePage == null && tab.Visible && !string.IsNullOrEmpty(tab.Rule))
							{
								applet.VContext.SourceID = pane.ID;
								result += AppletRuntime.Invoke(applet, tab.Rule, new object[] { tab.ID });
							}
				}
				else if (rule == null && applet.Instance.PendingCall != null)
				{
					object[] call = applet.Instance.PendingCall;
					applet.Instance.PendingCall = null;
					result += AppletRuntime.Invoke(applet, (string)call[0], (object[])call[1]);
				}
				else if (rule == Grid.EditRule)
				{
					// An Edit or Cancel of a grid row: the grid took it; no rule runs.
					foreach (VisualApplet a in m_applets)
						result += ReadControlValues(a.ViewRoot, a, Request.Form[SourceField], Request.Form[ArgumentField]);
				}
				else if (rule != null)
				{
					string source = Request.Form[SourceField];
					string argument = Request.Form[ArgumentField];
					foreach (VisualApplet a in m_applets)
						result += ReadControlValues(a.ViewRoot, a, source, argument);
					Control sourceControl = string.IsNullOrEmpty(source) ? null : FindControl(source);
					VisualApplet owner = sourceControl == null ? applet : AppletOf(sourceControl);
					owner.VContext.SourceID = sourceControl == null ? source : sourceControl.ID;
					// The control's argument (a row key, a tab) goes to rules that take one.
					Result ran = string.IsNullOrEmpty(argument) ? null : AppletRuntime.Invoke(owner, rule, new object[] { argument });
					if (ran == null || ran.Code == AppletRuntime.UnknownRule)
						ran = AppletRuntime.Invoke(owner, rule, new object[0]);
					result += ran;
					if (owner.Instance.Closing && !owner.Instance.Ended)
						result += owner.CloseModalView();
					// A contained view swapped by the rule is set up like the one it replaced.
					foreach (VisualApplet a in m_applets.ToArray())
						if (a.ViewRoot is UserControlContainer && ((UserControlContainer)a.ViewRoot).Loads > 1 && !a.Instance.Ended)
							result += Safely(a.InitialLoad);
				}
				if (!applet.Instance.Ended)
					result += Rebind(applet);
				AppletRuntime.SaveAll();
			}
			if (!result.IsSuccess)
				ShowMessage(result.Description);
			// A rule that names this same page has the browser open it again (so its containers show anew).
			if (AppletRuntime.Redirect != null && (rule != null || AppletRuntime.Redirect != Request.RawUrl))
				Response.Redirect(AppletRuntime.Redirect, false);
		}

		/// <summary>
		/// Puts an applet on this page with its controls under root, then the applets of the
		/// containers there: a container with a Moniker holds its own applet (started here the
		/// first time, with the container's bound value), one without shows what the applet
		/// swapped into it.
		/// </summary>
		private Result Attach(VisualApplet applet, Control root)
		{
			applet.Page = this;
			applet.ViewRoot = root;
			m_applets.Add(applet);
			foreach (object cmd in applet.Instance.Pending)
				m_commands.Add(cmd);
			applet.Instance.Pending.Clear();
			DynamicGUI.Replay(applet, root, m_replayed);
			return AttachContainers(applet, root);
		}

		/// <summary>Runs a set-up step of an applet; what it throws comes back as an error.</summary>
		private static Result Safely(Func<Result> step)
		{
			try
			{
				return step() ?? Result.Success;
			}
			catch (Exception ex)
			{
				return new Result(AppletRuntime.RuleFailed, ResultSeverity.Exception, ex.Message);
			}
		}

		/// <summary>Puts the applets of the containers in a view just swapped in on the page.</summary>
		internal Result AttachSwapped(VisualApplet applet, UserControlContainer ucc)
		{
			return applet.ViewRoot == null ? Result.Success : AttachContainers(ucc.Applet ?? applet, ucc);
		}

		/// <summary>The key of a control's kept state: its unique ID in the view it belongs to.</summary>
		private static string WindowKey(Control control)
		{
			Control view = control.Parent;
			while (view != null && !(view is TemplateControl))
				view = view.Parent;
			return control.UniqueID + "@" + (view == null ? "" : ((TemplateControl)view).AppRelativeVirtualPath);
		}

		/// <summary>Shows the applet's controls as they were last shown on this page.</summary>
		private void Restore(VisualApplet applet)
		{
			Hashtable window = applet.Instance.Windows[AppRelativeVirtualPath] as Hashtable ?? new Hashtable();
			foreach (Control control in Descendants<Control>(applet.ViewRoot))
			{
				object[] kept = control.ID == null ? null : window[WindowKey(control)] as object[];
				if (kept == null)
					continue;
				if (kept[0] != null)
					control.Visible = (bool)kept[0];
				if (control is IWindowObject)
					((IWindowObject)control).WindowState = kept[1];
			}
		}

		/// <summary>Keeps what the applet's controls are shown with on this page.</summary>
		private void Keep(VisualApplet applet)
		{
			Hashtable window = new Hashtable();
			foreach (Control control in Descendants<Control>(applet.ViewRoot))
				if (control.ID != null && (control is IWindowObject || control is System.Web.UI.WebControls.WebControl))
					window[WindowKey(control)] = new object[] { control.Parent == null || control.Parent.Visible ? (object)control.Visible : null,
						control is IWindowObject ? ((IWindowObject)control).WindowState : null };
			applet.Instance.Windows[AppRelativeVirtualPath] = window;
		}

		private Result AttachContainers(VisualApplet applet, Control root)
		{
			Result result = Result.Success;
			foreach (UserControlContainer ucc in Containers(root))
			{
				if (string.IsNullOrEmpty(ucc.Moniker))
				{
					string swapped = applet.Instance.Swaps[ucc.ClientID] as string;
					if (swapped != null)
						result += ucc.LoadContent(swapped);
					DynamicGUI.Replay(applet, ucc, m_replayed);
					result += AttachContainers(applet, ucc);
					continue;
				}
				VisualApplet child = null;
				foreach (AppletInstance instance in AppletRuntime.Children(applet.Instance.Id))
					if (instance.Container == ucc.ClientID)
						result += AppletRuntime.Load(instance.Id, out child);
				bool started = child == null;
				if (started)
				{
					Result made = AppletRuntime.Create(ucc.Moniker, applet.Instance.Id, null, out child);
					if (!made.IsSuccess)
					{
						result += made;
						continue;
					}
					child.Page = this;
					child.ViewRoot = ucc;
					result += child.SetDefaultValues();
					object bound = ReadBind(applet, ucc.Bind);
					child.Instance.BoundKey = KeyOf(bound);
					result += ((ContainedVisualApplet)child).InitViewEx(bound, ucc);
					child.SaveStateSettings(true);
				}
				ucc.Applet = child;
				result += ucc.LoadContent(child.Instance.View);
				result += Attach(child, ucc);
				Restore(child);
				// Its view's controls are made anew on each request, so the applet sets them up each time.
				result += Safely(child.InitialLoad);
			}
			return result;
		}

		/// <summary>
		/// A contained applet whose bound value the page's applet has since changed (a record
		/// loaded, or moved to) starts again in its container with the new value.
		/// </summary>
		private Result Rebind(VisualApplet applet)
		{
			Result result = Result.Success;
			foreach (UserControlContainer ucc in Containers(applet.ViewRoot))
			{
				VisualApplet child = ucc.Applet;
				object bound = ReadBind(applet, ucc.Bind);
				string key = KeyOf(bound);
				if (child == null || child.Instance.Ended || !Bound(applet, ucc.Bind) || key == child.Instance.BoundKey)
					continue;
				child.Instance.BoundKey = key;
				result += ((ContainedVisualApplet)child).InitViewEx(bound, ucc);
				result += ucc.LoadContent(child.Instance.View);
				result += AttachContainers(child, ucc);
				result += Safely(child.InitialLoad);
			}
			return result;
		}

		/// <summary>A bound value as the key it names: a component's primary key, else the value.</summary>
		private static string KeyOf(object bound)
		{
			Welririx.Core.Business.IComponent component = bound as Welririx.Core.Business.IComponent;
			return Converter.CastToString(component == null ? bound : component.PrimaryKey);
		}

		/// <summary>The containers under root, not those inside another container.</summary>
		private static IEnumerable<UserControlContainer> Containers(Control root)
		{
			foreach (Control child in root.Controls)
			{
				UserControlContainer ucc = child as UserControlContainer;
				if (ucc != null)
					yield return ucc;
				else
					foreach (UserControlContainer inner in Containers(child))
						yield return inner;
			}
		}

		/// <summary>The controls of type T under root, not those of a container's own applet.</summary>
		internal static IEnumerable<T> Descendants<T>(Control root) where T : class
		{
			foreach (Control child in root.Controls)
			{
				if (child is T)
					yield return child as T;
				UserControlContainer ucc = child as UserControlContainer;
				if (ucc == null || ucc.Applet == null)
					foreach (T inner in Descendants<T>(child))
						yield return inner;
			}
		}

		/// <summary>The applet a control belongs to: that of the nearest container holding an applet, else the page's.</summary>
		public VisualApplet AppletOf(Control control)
		{
			for (; control != null; control = control.Parent)
			{
				UserControlContainer ucc = control as UserControlContainer;
				if (ucc != null && ucc.Applet != null)
					return ucc.Applet;
			}
			return Applet;
		}

		/// <summary>Whether a bind names a component of the applet (or a property of the applet).</summary>
		private static bool Bound(VisualApplet applet, string bind)
		{
			int dot = string.IsNullOrEmpty(bind) ? -1 : bind.IndexOf('.');
			return dot != 0 && !string.IsNullOrEmpty(bind) && (dot < 0 || applet.CompList.GetByID(bind.Substring(0, dot)) != null);
		}

		/// <summary>The value a bind names: a property of a component of the applet ("Address.StreetName"), a component, or a property of the applet.</summary>
		internal static object ReadBind(VisualApplet applet, string bind)
		{
			if (string.IsNullOrEmpty(bind))
				return null;
			int dot = bind.IndexOf('.');
			if (dot < 0)
				return (object)applet.CompList.GetByID(bind) ?? Welririx.Core.MethodSet.GetObjectProperty(applet, bind);
			Welririx.Core.Business.IComponent component = applet.CompList.GetByID(bind.Substring(0, dot));
			return component == null ? null : component.GetProperty(bind.Substring(dot + 1));
		}

		/// <summary>Sets the property a bind names on a component of the applet ("Address.StreetName"), when it names one.</summary>
		internal static void WriteBind(VisualApplet applet, string bind, object value)
		{
			int dot = bind == null ? -1 : bind.IndexOf('.');
			Welririx.Core.Business.IComponent component = dot < 0 ? null : applet.CompList.GetByID(bind.Substring(0, dot));
			if (component != null)
				component.SetProperty(bind.Substring(dot + 1), value);
		}

		private Result ReadControlValues(Control root, VisualApplet applet, string source, string argument)
		{
			Result result = Result.Success;
			foreach (IPostedControl posted in Descendants<IPostedControl>(root))
			{
				Control control = (Control)posted;
				object value = posted.GetPostedValue(Request, source, argument);
				if (control.ID != null)
					applet.VContext.ControlValues[control.ID] = value;
				IBoundControl bound = posted as IBoundControl;
				try
				{
					if (bound != null && (value is string || value is bool))
						WriteBind(applet, bound.Bind, value);
				}
				catch (Exception ex)
				{
					result += new Result(AppletRuntime.RuleFailed, ResultSeverity.Error, control.ID + ": " + ex.Message);
				}
			}
			return result;
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			foreach (VisualApplet applet in m_applets)
				if (!applet.Instance.Ended)
					foreach (IBoundControl bound in Descendants<IBoundControl>(applet.ViewRoot))
						if (Bound(applet, bound.Bind))
							bound.Value = ReadBind(applet, bound.Bind);
			foreach (object cmd in m_commands)
			{
				IPageCommand pageCommand = cmd as IPageCommand;
				if (pageCommand != null)
					pageCommand.Apply(this);
			}
			foreach (VisualApplet applet in m_applets)
				if (!applet.Instance.Ended)
				{
					Keep(applet);
					// A container's bind may have been set while the view was built.
					if (applet.ViewRoot is UserControlContainer && applet.ViewRoot != this)
						applet.Instance.Bind = ((UserControlContainer)applet.ViewRoot).Bind ?? "";
				}
			if (!string.IsNullOrEmpty(HeaderTitle))
				Title = HeaderTitle;
			ClientScript.RegisterHiddenField(RuleField, "");
			ClientScript.RegisterHiddenField(SourceField, "");
			ClientScript.RegisterHiddenField(ArgumentField, "");
			ClientScript.RegisterClientScriptBlock(typeof(Page), "wxPost",
				"function wxPost(source, rule, arg) { var f = document.forms[0]; f." + RuleField + ".value = rule; f."
				+ SourceField + ".value = source; f." + ArgumentField + ".value = arg; f.submit(); }", true);
			if (m_messages.Count > 0 && Form != null)
			{
				StringBuilder html = new StringBuilder();
				foreach (string text in m_messages)
					html.Append("<div class=\"wx-message\">").Append(text).Append("</div>");
				Form.Controls.AddAt(0, new LiteralControl(html.ToString()));
			}
		}

		/// <summary>The JavaScript that posts a rule back with its source control and argument.</summary>
		public static string PostScript(string sourceId, string rule, object argument)
		{
			return "wxPost('" + HttpUtility.JavaScriptStringEncode(sourceId) + "','" + HttpUtility.JavaScriptStringEncode(rule)
				+ "','" + HttpUtility.JavaScriptStringEncode(Convert.ToString(argument)) + "')";
		}
	}
}
