using System;
using System.Collections;
using System.Linq;
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.UI.Web
{
	/// <summary>The handle of a parent or child applet.</summary>
	public class VisualDelegate
	{
		public string Moniker { get; set; }
		public object AppletID { get; set; }
		public string Bind { get; set; }
	}

	/// <summary>
	/// An applet with a view: the page or control it shows and the rules its controls raise. It
	/// starts children (CallChildApplet), hands values back to its parent (CloseModalView,
	/// CallParentDelegate) and swaps views into containers (SwapView).
	/// </summary>
	public abstract class VisualApplet : Applet
	{
		private VisualContext m_context;
		private Welririx.UI.Web.Controls.Page m_page;

		/// <summary>The page of this request; a page that keeps the commands for later when the view is not on it.</summary>
		public Welririx.UI.Web.Controls.Page Page
		{
			get { return m_page ?? (m_page = new Welririx.UI.Web.Controls.Page(this)); }
			internal set { m_page = value; }
		}

		/// <summary>Where the view's controls are on this request: the page, the container, or null.</summary>
		internal Control ViewRoot { get; set; }

		public VisualContext VContext
		{
			get { return m_context ?? (m_context = new VisualContext { InstanceId = Instance.Id, Page = m_page }); }
			internal set { m_context = value; }
		}

		/// <summary>Control IDs are unique within a view, so they need no prefix.</summary>
		public string ControlDecorator { get { return ""; } }

		public string GetDecoratedName(string id) { return ControlDecorator + id; }

		public bool IsClean { get; set; }

		public VisualDelegate ParentDelegate
		{
			get
			{
				AppletInstance parent = ParentInstance;
				return parent == null ? new VisualDelegate() : Delegate(parent);
			}
		}

		public ArrayList ChildDelegates
		{
			get { return new ArrayList(Array.ConvertAll(AppletRuntime.Children(Instance.Id), Delegate)); }
		}

		private static VisualDelegate Delegate(AppletInstance instance)
		{
			return new VisualDelegate { Moniker = instance.Moniker, AppletID = instance.Id, Bind = instance.Bind ?? "" };
		}

		/// <summary>Opens the applet's view: by default PageUrl.</summary>
		public virtual Result InitView() { return SetViewPage(PageUrl); }

		/// <summary>Opens the applet's view for the record with that key.</summary>
		public virtual Result InitView(object key)
		{
			PrimaryKey = key;
			return InitView();
		}

		protected internal virtual Result InitialLoad() { return Result.Success; }

		/// <summary>The check a container's form runs before it saves (ValidateChildApplets).</summary>
		public virtual Result OnValidate() { return Result.Success; }

		/// <summary>Adds this applet's search conditions; the module's address applets give theirs.</summary>
		public virtual Result GetSearchParams(DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection order, bool keysOnly)
		{
			return Result.Success;
		}

		/// <summary>Makes url the applet's page, set up anew; the browser goes there when the request ends.</summary>
		public Result SetViewPage(string url)
		{
			Instance.LoadedViews.Remove(url);
			return Show(url);
		}

		private Result Show(string url)
		{
			Instance.View = url;
			AppletRuntime.Redirect = AppletRuntime.ViewUrl(Instance);
			return Result.Success;
		}

		public Result SetViewPage(string url, bool unused) { return SetViewPage(url); }

		/// <summary>Windows and modal windows are the browser's one window: the view opens there.</summary>
		public Result OpenWindow(string url, int width, int height) { return SetViewPage(url); }

		/// <summary>Opens the view; over the applet's own page, as a modal view that CloseModalView takes away again.</summary>
		public Result OpenModalWindow(string url, int width, int height, string title)
		{
			if (Instance.View != null && Instance.View.EndsWith(".aspx") && Instance.View != url)
				Instance.Views.Add(Instance.View);
			return SetViewPage(url);
		}

		/// <summary>The server control of the current view with that ID, or null when it is not on this request.</summary>
		public Control FindControl(string id)
		{
			Control found = ViewRoot == null ? null : Find(ViewRoot, id);
			return found != null || ViewRoot == null || ViewRoot == m_page ? found : Find(m_page, id);
		}

		internal static Control Find(Control parent, string id)
		{
			foreach (Control child in parent.Controls)
			{
				if (child.ID == id || child.ID != null && child.ClientID == id)
					return child;
				Control found = Find(child, id);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>The posted value of a control: a string, or a GridState for a grid; for a control not posted, its value now.</summary>
		public object GetControlValue(string id)
		{
			object value = VContext.ControlValues[id] ?? Instance.ControlStates[id];
			if (value == null && FindControl(id) is IBoundControl)
				value = ((IBoundControl)FindControl(id)).Value;
			return value;
		}

		/// <summary>Shows a value in a control of the view; it is the control's value from now on.</summary>
		public Result SetControlValue(string id, object value)
		{
			VContext.ControlValues[id] = value;
			return Page.AddCommand(new CmdSetControlAttribute(id, "value", value));
		}

		/// <summary>Shows a value in the control whose ID contains the text.</summary>
		public Result SetControlValueContaining(string partialId, object value)
		{
			Control control = ViewRoot == null ? null : Controls.Page.Descendants<Control>(ViewRoot).FirstOrDefault(c => c.ID != null && c.ID.Contains(partialId));
			return SetControlValue(control == null ? partialId : control.ID, value);
		}

		public Result SetControlAttribute(string id, string attribute, object value)
		{
			return Page.AddCommand(new CmdSetControlAttribute(id, attribute, value));
		}

		public Result EnableControl(string id, bool enable) { return SetControlAttribute(id, "enabled", enable); }

		/// <summary>Shows a message beside a control (grid + "!column" for a grid's column: beside the grid).</summary>
		public Result SetValidationMessage(string controlId, string message)
		{
			return Page.AddCommand(new CmdSetValidationMsg(controlId, message));
		}

		/// <summary>The controls of a swapped view are on the page already.</summary>
		public Result ToWindowObjects(CmdSwapView cmd) { return Result.Success; }

		/// <summary>Runs a public method of another running applet.</summary>
		public static Result CallEventProc(object appletId, string moniker, string method, object data, object arg1, object page, object arg2)
		{
			return AppletRuntime.Run((string)appletId, applet => AppletRuntime.Invoke(applet, method, new object[0]));
		}

		/// <summary>The posted value of the control whose ID contains the text.</summary>
		public object GetControlValueContaining(string partialId)
		{
			// A control not posted (on a tab not shown) gives its current value.
			foreach (DictionaryEntry entry in VContext.ControlValues)
			{
				object value = ((string)entry.Key).Contains(partialId) ? GetControlValue((string)entry.Key) : null;
				if (value != null)
					return value;
			}
			foreach (DictionaryEntry entry in Instance.ControlStates)
				if (((string)entry.Key).Contains(partialId))
					return entry.Value;
			return null;
		}

		public object GetControlValContaining(string partialId) { return GetControlValueContaining(partialId); }

		public T GetControlValContaining<T>(string partialId) { return (T)GetControlValueContaining(partialId); }

		/// <summary>The text of a key in the module's strings (App_Data/Strings.xml), with its {0} … filled from args.</summary>
		public string LoadLocalString(string key) { return LoadLocalString(key, new string[0]); }

		public string LoadLocalString(string key, string[] args)
		{
			return Welririx.Core.ServerApplication.Strings.Format(key, args);
		}

		/// <summary>Checks the view's fields: a required box must not be empty, a number must fit its format and range.</summary>
		public bool ValidatePageControls()
		{
			bool valid = true;
			if (ViewRoot != null)
				foreach (EditBox box in Controls.Page.Descendants<EditBox>(ViewRoot))
					if (box.Visible && box.Enabled && (box.ValidationMessage = box.Check()) != null)
						valid = false;
			return valid;
		}

		/// <summary>Loads a view into a container of this applet's view; it shows there from now on.</summary>
		public Result SwapView(string uccId, string path)
		{
			CmdSwapView cmd;
			return SwapView(uccId, path, out cmd);
		}

		public Result SwapView(string uccId, string path, out CmdSwapView cmd)
		{
			cmd = new CmdSwapView();
			if (uccId == Instance.Container)
				Instance.View = path;
			else
				Instance.Swaps[uccId] = path;
			UserControlContainer ucc = m_page == null || m_page.Form == null ? null : Find(m_page, uccId) as UserControlContainer;
			if (ucc == null)
				return Result.Success;
			Result result = ucc.LoadContent(path);
			cmd.Content = ucc.Content;
			return result + m_page.AttachSwapped(this, ucc);
		}

		/// <summary>
		/// Starts a child applet (its InitView overload that takes args); its CloseModalView values
		/// come back to onClose, a method of this applet.
		/// </summary>
		public Result CallChildApplet(string moniker, EventDelegate onClose, params object[] args)
		{
			VisualApplet child;
			return AppletRuntime.Start(moniker, Instance.Id, onClose == null ? null : onClose.Method.Name, args, out child);
		}

		/// <summary>Opens a search window on the view (SearchWindowApplet); the picked row comes back to onClose.</summary>
		public Result OpenCustomSearchWindow(EventDelegate onClose, bool modal, bool initialSearch, string view)
		{
			return CallChildApplet(typeof(SearchWindowApplet).FullName, onClose, modal, initialSearch, view);
		}

		public Result OpenCustomSearchWindow(EventDelegate onClose, bool modal, bool initialSearch, string view, DBOperativeCollection where)
		{
			return CallChildApplet(typeof(SearchWindowApplet).FullName, onClose, modal, initialSearch, view, where);
		}

		public Result OpenCustomSearchWindow(EventDelegate onClose, bool modal, bool initialSearch, string view, DataTablePager initialData, DBOperativeCollection where)
		{
			return CallChildApplet(typeof(SearchWindowApplet).FullName, onClose, modal, initialSearch, view, initialData, where);
		}

		/// <summary>A search window over the rows not expired by the family's expireColumn.</summary>
		public Result OpenCustomSearchWindow(EventDelegate onClose, bool modal, bool initialSearch, string view, bool unused, bool unused2, string family, string expireColumn)
		{
			return CallChildApplet(typeof(SearchWindowApplet).FullName, onClose, modal, initialSearch, view, unused, unused2, family, expireColumn);
		}

		/// <summary>The applet of a context's instance (a child found by FindChild), as it is on this request.</summary>
		public static Result GetAppletInstance(out VisualApplet applet, VisualContext context)
		{
			return AppletRuntime.Load(Convert.ToString(context.InstanceId), out applet);
		}

		/// <summary>Opens the applet of the zoom column of the grid that posted, with the row's key.</summary>
		public Result OpenZoom(string key)
		{
			Grid grid = Find(ViewRoot, VContext.SourceID) as Grid;
			foreach (GridColumn column in grid == null ? new ArrayList() : grid.Columns.All)
				if (!string.IsNullOrEmpty(column.Zoom))
					return CallChildApplet(column.Zoom, null, key);
			return Result.Success;
		}

		/// <summary>Fills a tab of a TabPane with a view and shows that tab.</summary>
		public Result FillTab(string tabPaneId, string tabPageId, string path)
		{
			TabPane pane = m_page == null ? null : Find(m_page, tabPaneId) as TabPane;
			Control tab = pane == null ? null : Find(pane, tabPageId);
			if (pane != null)
				pane.ActivePage = tabPageId;
			return SwapView(tab == null ? tabPageId : tab.ClientID, path);
		}

		public bool HasRight(int right) { return CurrentUser.HasRight(right); }

		/// <summary>Closes the applet's window once the rule has run, unless it closed otherwise.</summary>
		public virtual Result DefaultCloseRule()
		{
			Instance.Closing = true;
			return Result.Success;
		}

		/// <summary>The instance of the applet that started this one, if any.</summary>
		private AppletInstance ParentInstance
		{
			get { return Instance.ParentId == null ? null : AppletRuntime.Store[Instance.ParentId] as AppletInstance; }
		}

		/// <summary>Puts a value into the parent's state.</summary>
		public void SaveStateValueToParent(string key, object value)
		{
			AppletInstance parent = ParentInstance;
			if (parent != null)
				parent.State[key] = value;
		}

		/// <summary>
		/// Closes the applet's modal view: back to its own page under it, running the method of
		/// this applet the first value names; or, over no page of its own, ends this applet and
		/// hands the values to the parent: to the method the first value names, when the parent
		/// has one, else to the parent's callback. The browser goes back to the parent's page.
		/// </summary>
		public Result CloseModalView(params object[] values)
		{
			// A leading true or false says the view closes with a result; the values after it are that result.
			if (values.Length > 0 && values[0] is bool)
				values = values.Skip(1).ToArray();
			string named = values.Length > 0 ? values[0] as string : null;
			if (Instance.Views.Count > 0)
			{
				// A modal view over the applet's page closes back to that page as it was; the method
				// named runs there.
				Instance.LoadedViews.Remove(Instance.View);
				Show((string)Instance.Views[Instance.Views.Count - 1]);
				Instance.Views.RemoveAt(Instance.Views.Count - 1);
				if (named != null && GetType().GetMethod(named) != null)
					Instance.PendingCall = new object[] { named, Rest(values) };
				return Result.Success;
			}
			AppletRuntime.End(this);
			AppletInstance parent = ParentInstance;
			AppletInstance page = AppletRuntime.PageOwner(parent);
			AppletRuntime.Redirect = page == null ? "~/Default.aspx" : AppletRuntime.ViewUrl(page);
			if (parent == null)
				return Result.Success;
			string callback = Instance.Callback;
			return AppletRuntime.Run(parent.Id, applet =>
			{
				if (named != null && applet.GetType().GetMethod(named) != null)
					return AppletRuntime.Invoke(applet, named, Rest(values));
				return callback == null ? Result.Success : AppletRuntime.Invoke(applet, callback, values);
			});
		}

		/// <summary>The values after the method name; a single object[] stands for the values themselves.</summary>
		private static object[] Rest(object[] values)
		{
			object[] rest = new object[values.Length - 1];
			Array.Copy(values, 1, rest, 0, rest.Length);
			return rest.Length == 1 && rest[0] is object[] ? (object[])rest[0] : rest;
		}

		public Result CloseWindow() { return CloseModalView(); }

		/// <summary>Runs the parent's handler of that name with the args.</summary>
		public Result CallParentDelegate(string name, params object[] args)
		{
			return Instance.ParentId == null ? Result.Success : AppletRuntime.Run(Instance.ParentId, p => AppletRuntime.Invoke(p, name, args));
		}

		/// <summary>Tells the parent, when it has a handler of that name; nobody else listens here.</summary>
		public Result PublishMessages(object sender, string message, object arg1, object arg2)
		{
			AppletInstance parent = ParentInstance;
			Type type = parent == null ? null : AppletRuntime.FindAppletType(parent.Moniker);
			if (type == null || type.GetMethod(message) == null)
				return Result.Success;
			return AppletRuntime.Run(parent.Id, p => AppletRuntime.Invoke(p, message, new object[] { sender, arg1, arg2 }));
		}

		public VisualDelegate FindChild(string moniker)
		{
			foreach (VisualDelegate child in ChildDelegates)
				if (child.Moniker == moniker)
					return child;
			return null;
		}

		/// <summary>A public property of the child applet the handle names.</summary>
		public object GetDelegateProperty(VisualDelegate child, string property)
		{
			object value = null;
			AppletRuntime.Run((string)child.AppletID, c => { value = Welririx.Core.MethodSet.GetObjectProperty(c, property); return Result.Success; });
			return value;
		}

		/// <summary>Runs OnValidate of each applet contained in this one's view; the results add up.</summary>
		public Result ValidateChildApplets()
		{
			Result result = Result.Success;
			foreach (AppletInstance child in AppletRuntime.Children(Instance.Id))
				if (child.Container != null)
					result += AppletRuntime.Run(child.Id, c => c.OnValidate());
			return result;
		}

		/// <summary>Runs the query of the select and where lists.</summary>
		public Result GetSearchResults(out DataSetPager data, DBOperativeCollection select, DBOperativeCollection where)
		{
			SqlBuilder query = new SqlBuilder(CurrentUser.GetProvider());
			query.SetAllSelectColumns(select);
			query.SetAllWhereOperatives(where);
			data = null;
			return query.ExecuteSql(ref data);
		}

		public Result OpenMessageBox(string message)
		{
			return Page.AddCommand(new CmdShowMessageBox(this, message, null, CmdShowMessageBox.MessageBoxType.Ok));
		}

		public Result OpenMessageBox(string message, CmdShowMessageBox.MessageBoxType type)
		{
			return OpenMessageBox(message);
		}

		public Result OpenMessageBox(string message, CmdShowMessageBox.MessageBoxType type, string title, string unused)
		{
			return OpenMessageBox(message);
		}

		public Result OpenMessageBox(string message, CmdShowMessageBox.MessageBoxType type, string title, string unused, EventDelegate callback, CmdShowMessageBox.MessageBoxButton defaultButton)
		{
			return OpenMessageBox(message, type, callback, defaultButton);
		}

		public Result OpenMessageBox(string message, CmdShowMessageBox.MessageBoxType type, string title, string unused, int width, int height, bool modal, EventDelegate callback, CmdShowMessageBox.MessageBoxButton defaultButton)
		{
			return OpenMessageBox(message, type, callback, defaultButton);
		}

		public static Result OpenMessageBox(string title, string text, Welririx.UI.Web.Controls.Page page)
		{
			page.ShowMessage(text);
			return Result.Success;
		}

		/// <summary>A box whose buttons ("Yes"/"No", or OK) post the answer to the callback.</summary>
		public Result OpenMessageBox(string message, CmdShowMessageBox.MessageBoxType type, EventDelegate callback, params CmdShowMessageBox.MessageBoxButton[] defaultButton)
		{
			return Page.AddCommand(new CmdShowMessageBox(this, message, callback == null ? null : callback.Method.Name, type));
		}
	}
}
