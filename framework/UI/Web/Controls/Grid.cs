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

		/// <summary>The rule a row's Remove link raises; the row's key is then the state's one DeletedKeys.</summary>
		public string DeleteRule { get; set; }

		public object GetPostedValue(HttpRequest request, string sourceId, string argument)
		{
			GridState state = State;
			state.DeletedKeys.Clear();
			if (sourceId == UniqueID && !string.IsNullOrEmpty(DeleteRule) && request.Form[Welririx.UI.Web.Controls.Page.RuleField] == DeleteRule)
				state.DeletedKeys.Add(argument);
			else if (sourceId == UniqueID)
				state.SelectedKey = argument;
			return state;
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			GridState state = State;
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
			if (table == null)
				return;
			foreach (DataRow row in table.Rows)
			{
				string key = Convert.ToString(state.KeyOf(row));
				bool selected = state.SelectedKey != null && Convert.ToString(state.SelectedKey) == key;
				writer.Write("<tr data-key=\"" + HttpUtility.HtmlAttributeEncode(key) + "\"" + (selected ? " class=\"selected\"" : ""));
				if (!string.IsNullOrEmpty(Rule))
					writer.Write(" onclick=\"" + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, Rule, key)) + "\"");
				writer.Write(">");
				foreach (GridColumn column in columns)
				{
					object value = column.Bind != null && table.Columns.Contains(column.Bind) ? row[column.Bind] : null;
					writer.Write("<td>" + HttpUtility.HtmlEncode(Convert.ToString(value)) + "</td>");
				}
				if (!string.IsNullOrEmpty(DeleteRule) && (CanDelete || state.CanDelete))
					writer.Write("<td><a href=\"#\" onclick=\"event.stopPropagation(); " + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, DeleteRule, key)) + "; return false;\">Remove</a></td>");
				writer.Write("</tr>");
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
