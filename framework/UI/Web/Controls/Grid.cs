using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// Shows the rows of its GridState in its GridColumns. A click on a row posts Rule back to the
	/// applet with the row's key, which is then the state's SelectedKey. A grid bound to a
	/// collection of components (Bind) shows a row per component, each column's Bind read from it.
	/// </summary>
	[ParseChildren(false), PersistChildren(true)]
	public class Grid : WebControl, IPostedControl, IBoundControl
	{
		private GridState m_local;

		public Grid() : base(HtmlTextWriterTag.Table) { }

		/// <summary>The rule a click on a row raises.</summary>
		public string Rule { get; set; }
		public string PrimaryColumn { get; set; }
		public bool CanAdd { get; set; }
		public bool CanDelete { get; set; }

		public ColumnList Columns { get { return new ColumnList(this); } }

		public string Bind { get; set; }

		/// <summary>Takes the rows of the bound collection, loading it when it is not loaded or was refreshed.</summary>
		public object Value
		{
			get { return State; }
			set
			{
				GridState state = State;
				IReadOnlyComponent source = value as IReadOnlyComponent;
				if (source != null && (!((IComponent)value).IsLoaded || state.Reload))
					source.Load();
				state.Reload = false;
				DataTable table = new DataTable();
				foreach (GridColumn column in Columns.All)
					if (!string.IsNullOrEmpty(column.Bind) && !table.Columns.Contains(column.Bind))
						table.Columns.Add(column.Bind, typeof(object));
				foreach (IComponent item in (value as IEnumerable) ?? new object[0])
				{
					DataRow row = table.NewRow();
					foreach (DataColumn column in table.Columns)
						row[column] = item.GetProperty(column.ColumnName) ?? DBNull.Value;
					table.Rows.Add(row);
				}
				object selected = state.SelectedKey;
				state.AddData(table);
				state.SelectedKey = selected;
			}
		}

		/// <summary>The grid's state, kept by the page's applet under the grid's ID.</summary>
		public GridState State
		{
			get
			{
				Page page = Page as Page;
				VisualApplet applet = page == null ? null : page.AppletOf(this);
				Hashtable states = applet != null ? applet.Instance.ControlStates : null;
				GridState state = states != null ? (GridState)states[ID] : m_local;
				if (state == null)
				{
					state = new GridState { ID = ID, PrimaryColumn = PrimaryColumn };
					if (states != null) states[ID] = state; else m_local = state;
				}
				return state;
			}
		}

		public Result AddData(DataTable table, bool unused = false) { return State.AddData(table); }

		/// <summary>
		/// The rules of editing: a row's Remove link raises DeleteRule (its key is then the state's
		/// one DeletedKeys); the editor record's Add raises AddRule (AddedRows); a row's Edit link
		/// raises BeforeUpdateRule, when set, with the row's value of the first column, and its Update raises UpdateRule
		/// (UpdatedRows). The Editable columns take text.
		/// </summary>
		public string DeleteRule { get; set; }
		public string AddRule { get; set; }
		public string UpdateRule { get; set; }
		public string BeforeUpdateRule { get; set; }

		/// <summary>The rule a cell of a column with a Zoom (an applet moniker) posts: that applet opens with the row's key.</summary>
		public const string ZoomRule = "OpenZoom";

		/// <summary>The rule name an Edit link without BeforeUpdateRule posts: it runs nothing.</summary>
		public const string EditRule = "";

		public object GetPostedValue(HttpRequest request, string sourceId, string argument)
		{
			GridState state = State;
			state.Columns.Set(Columns.All);
			state.DeletedKeys.Clear();
			state.AddedRows.Clear();
			state.UpdatedRows.Clear();
			if (sourceId != UniqueID)
				return state;
			string rule = request.Form[Welririx.UI.Web.Controls.Page.RuleField];
			if (!string.IsNullOrEmpty(DeleteRule) && rule == DeleteRule)
				state.DeletedKeys.Add(TypedKey(state, argument));
			else if (!string.IsNullOrEmpty(AddRule) && rule == AddRule)
				state.AddedRows.Add(Posted(request, "new", null));
			else if (!string.IsNullOrEmpty(UpdateRule) && rule == UpdateRule)
			{
				foreach (DataRow row in state.Table == null ? new DataRow[0] : state.Table.Select())
					if (Convert.ToString(state.KeyOf(row)) == state.EditKey)
						state.UpdatedRows.Add(Posted(request, "edit", row));
				state.EditKey = null;
			}
			else if (!string.IsNullOrEmpty(BeforeUpdateRule) && rule == BeforeUpdateRule)
			{
				foreach (DataRow row in state.Table == null ? new DataRow[0] : state.Table.Select())
					if (Convert.ToString(FirstValue(row)) == argument)
						state.EditKey = Convert.ToString(state.KeyOf(row));
			}
			else if (rule == EditRule && argument.StartsWith("edit:"))
				state.EditKey = argument.Substring(5);
			else if (rule == EditRule)
			{
				state.EditKey = null;
				if (argument.Length > 0)
					state.SelectedKey = TypedKey(state, argument);
			}
			else
				state.SelectedKey = TypedKey(state, argument);
			return state;
		}

		/// <summary>
		/// The key of the row the argument names, as the row holds it; a number in a text column
		/// (of a table the applet built) as an int.
		/// </summary>
		private static object TypedKey(GridState state, string argument)
		{
			int number;
			foreach (DataRow row in state.Table == null ? new DataRow[0] : state.Table.Select())
			{
				object key = state.KeyOf(row);
				if (Convert.ToString(key) == argument)
					return key is string && int.TryParse(argument, out number) && row.Table.Columns[state.KeyColumnOf(row.Table)].DataType == typeof(string) ? number : key;
			}
			return argument;
		}

		/// <summary>A row as posted: the editor record's or a data row's values, with the text of its Editable columns.</summary>
		private GridState.GridRow Posted(HttpRequest request, string kind, DataRow row)
		{
			GridState state = State;
			GridState.GridRow posted = row == null ? new GridState.GridRow() : state.RowOf(row);
			IComponent blank = null;
			if (row == null)
			{
				foreach (GridState.GridColumnInfo column in state.Columns)
					posted.Cells.Add(new GridState.GridCell { Column = column, Value = state.Editor[column.ID] });
				blank = NewItem();
			}
			foreach (GridColumn column in Columns.All)
			{
				string text = column.Editable ? request.Form[UniqueID + "$" + kind + "$" + (column.ID ?? column.Bind)] : null;
				GridState.GridCell cell = posted.Cells[column.ID ?? column.Bind];
				// An added cell's text is typed as a new item's value is (a date as a date).
				if (text != null && cell != null)
					cell.Value = As(text, cell.Value ?? (blank == null || column.Bind == null ? null : blank.GetProperty(column.Bind)));
			}
			return posted;
		}

		/// <summary>A new item of the collection the grid is bound to; null when it is bound to none.</summary>
		private IComponent NewItem()
		{
			Page page = Page as Page;
			VisualApplet applet = page == null ? null : page.AppletOf(this);
			object bound = applet == null ? null : Welririx.UI.Web.Controls.Page.ReadBind(applet, Bind);
			Type items = bound == null ? null : bound.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IEnumerable<>));
			return items == null ? null : ComponentFactory.Create(items.GetGenericArguments()[0]);
		}

		/// <summary>Whether the applet the grid belongs to has the rule (a view shared by applets offers only what its applet does).</summary>
		private bool HasRule(string rule)
		{
			Page page = Page as Page;
			VisualApplet applet = page == null ? null : page.AppletOf(this);
			return applet == null || applet.GetType().GetMethod(rule) != null;
		}

		/// <summary>The row's value of the grid's first column: what BeforeUpdateRule is raised with.</summary>
		private object FirstValue(DataRow row)
		{
			GridColumn first = Columns.All.Count == 0 ? null : (GridColumn)Columns.All[0];
			return first != null && first.Bind != null && row.Table.Columns.Contains(first.Bind) ? row[first.Bind] : State.KeyOf(row);
		}

		/// <summary>Text as the type of the value it replaces.</summary>
		private static object As(string text, object old)
		{
			try
			{
				if (old is DateTime) return text.Trim().Length == 0 ? DateTime.MinValue : DateTime.Parse(text);
				if (old is decimal) return decimal.Parse(text);
				if (old is int) return int.Parse(text);
				if (old is double) return double.Parse(text);
			}
			catch (FormatException) { }
			return text;
		}

		private string Link(string text, string rule, string argument)
		{
			return "<a href=\"#\" onclick=\"event.stopPropagation(); " + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, rule, argument)) + "; return false;\">" + text + "</a> ";
		}

		private string Input(string kind, GridColumn column, object value)
		{
			return "<input type=\"text\" name=\"" + UniqueID + "$" + kind + "$" + (column.ID ?? column.Bind) + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value is DateTime && (DateTime)value == DateTime.MinValue ? "" : Convert.ToString(value)) + "\" />";
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			GridState state = State;
			state.Columns.Set(Columns.All);
			ArrayList columns = new ArrayList();
			foreach (Control c in Controls)
				if (c is GridColumn && c.Visible) columns.Add(c);
			DataTable table = state.Table;
			// Columns the data has no values for are left out; a grid without columns shows every one.
			if (table != null && columns.Count == 0)
				foreach (DataColumn c in table.Columns)
					columns.Add(new GridColumn { Bind = c.ColumnName });
			else if (table != null)
				columns = new ArrayList(columns.ToArray().Where(c => ((GridColumn)c).Bind == null || table.Columns.Contains(((GridColumn)c).Bind)).ToArray());
			writer.Write("<tr>");
			foreach (GridColumn column in columns)
				writer.Write("<th>" + HttpUtility.HtmlEncode(column.HeaderText ?? column.Bind) + "</th>");
			writer.Write("</tr>");
			foreach (DataRow row in table == null ? new DataRow[0] : table.Select())
			{
				string key = Convert.ToString(state.KeyOf(row));
				bool selected = state.SelectedKey != null && Convert.ToString(state.SelectedKey) == key;
				bool editing = key == state.EditKey && !string.IsNullOrEmpty(UpdateRule);
				writer.Write("<tr data-key=\"" + HttpUtility.HtmlAttributeEncode(key) + "\"" + (selected ? " class=\"selected\"" : ""));
				// A click on a row raises Rule; without one, it selects the row.
				if (!editing)
					writer.Write(" onclick=\"" + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, Rule ?? EditRule, key)) + "\"");
				writer.Write(">");
				foreach (GridColumn column in columns)
				{
					object value = column.Bind != null && table.Columns.Contains(column.Bind) ? row[column.Bind] : null;
					// A date never set (MinValue) shows empty.
					string text = value is DateTime && (DateTime)value == DateTime.MinValue ? "" : HttpUtility.HtmlEncode(Convert.ToString(value));
					writer.Write("<td>" + (editing && column.Editable ? Input("edit", column, value) : string.IsNullOrEmpty(column.Zoom) ? text : Link(text, ZoomRule, key)) + "</td>");
				}
				writer.Write("<td>");
				if (editing)
					writer.Write(Link("Update", UpdateRule, key) + Link("Cancel", EditRule, ""));
				else if (!string.IsNullOrEmpty(UpdateRule))
					writer.Write(string.IsNullOrEmpty(BeforeUpdateRule) ? Link("Edit", EditRule, "edit:" + key) : Link("Edit", BeforeUpdateRule, Convert.ToString(FirstValue(row))));
				if (!string.IsNullOrEmpty(DeleteRule) && (CanDelete || state.CanDelete) && HasRule(DeleteRule))
					writer.Write(Link("Remove", DeleteRule, key));
				writer.Write("</td></tr>");
			}
			if (!string.IsNullOrEmpty(AddRule) && (CanAdd || state.CanAdd))
			{
				writer.Write("<tr class=\"wx-editor\">");
				foreach (GridColumn column in columns)
					writer.Write("<td>" + (column.Editable ? Input("new", column, state.Editor[column.ID ?? column.Bind]) : HttpUtility.HtmlEncode(Convert.ToString(state.Editor[column.ID ?? column.Bind]))) + "</td>");
				writer.Write("<td>" + Link("Add", AddRule, "") + "</td></tr>");
			}
		}

		/// <summary>The grid's columns, by position or ID.</summary>
		public class ColumnList
		{
			private readonly Grid m_grid;
			internal ColumnList(Grid grid) { m_grid = grid; }

			internal ArrayList All
			{
				get
				{
					ArrayList list = new ArrayList();
					foreach (Control c in m_grid.Controls)
						if (c is GridColumn) list.Add(c);
					return list;
				}
			}

			public int Count { get { return All.Count; } }
			public GridColumn this[int index] { get { return (GridColumn)All[index]; } }
			public GridColumn this[string id] { get { foreach (GridColumn c in All) if (c.ID == id) return c; return null; } }
		}
	}
}
