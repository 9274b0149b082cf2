using System;
using System.Collections;
using System.Data;
using Welririx.Core;

namespace Welririx.UI.Web.Controls
{
	/// <summary>The rows of a Grid and what the user did with them; the applet keeps it between requests.</summary>
	[Serializable]
	public class GridState
	{
		public string ID { get; set; }
		public string PrimaryColumn { get; set; }
		public object SelectedKey { get; set; }
		public bool CanAdd { get; set; }
		public bool CanDelete { get; set; }

		/// <summary>The keys of the rows the user removed.</summary>
		public ArrayList DeletedKeys { get; private set; }
		public DataTable Table { get; private set; }

		public DataView Data { get { return Table == null ? null : Table.DefaultView; } }

		/// <summary>Set by Refresh: a grid bound to a collection reads it from the database again.</summary>
		public bool Reload { get; set; }

		/// <summary>The grid shows its rows anew: the editor record empties and no row is edited.</summary>
		public Result Refresh(bool reload = false)
		{
			Reload = true;
			Editor.Clear();
			EditKey = null;
			return Result.Success;
		}

		/// <summary>The key of the row being edited in place, if any.</summary>
		public string EditKey { get; set; }

		/// <summary>The values of the row being added (the editor record), by column ID.</summary>
		public Hashtable Editor { get; private set; }

		/// <summary>The rows the user added (from the editor record) and changed, on this request.</summary>
		public GridRowCollection AddedRows { get; private set; }
		public GridRowCollection UpdatedRows { get; private set; }

		/// <summary>The grid's columns: ID, unique ID (its ID within the grid), Bind (the data column it shows).</summary>
		public ColumnList Columns { get; private set; }

		public GridState()
		{
			DeletedKeys = new ArrayList();
			Editor = new Hashtable();
			AddedRows = new GridRowCollection();
			UpdatedRows = new GridRowCollection();
			Columns = new ColumnList();
		}

		/// <summary>The selected row.</summary>
		public GridRowCollection SelectedRows
		{
			get
			{
				GridRowCollection rows = new GridRowCollection();
				if (Table != null && SelectedKey != null)
					foreach (DataRow row in Table.Rows)
						if (Convert.ToString(KeyOf(row)) == Convert.ToString(SelectedKey))
							rows.Add(RowOf(row));
				return rows;
			}
		}

		/// <summary>A row's cells, one per column, from the data column each one shows.</summary>
		public GridRow RowOf(DataRow row)
		{
			GridRow result = new GridRow();
			foreach (GridColumnInfo column in Columns)
				result.Cells.Add(new GridCell { Column = column, Value = column.Bind != null && row.Table.Columns.Contains(column.Bind) ? row[column.Bind] : null });
			return result;
		}

		/// <summary>Sets a cell of the editor record ("_EDITOR_RECORD_") or of the row with that key.</summary>
		public Result SetCellValue(string rowId, GridColumnInfo column, object value)
		{
			if (column == null)
				return Result.Success;
			if (rowId == "_EDITOR_RECORD_")
				Editor[column.ID] = value;
			else if (Table != null && Table.Columns.Contains(column.Bind))
				foreach (DataRow row in Table.Rows)
					if (Convert.ToString(KeyOf(row)) == rowId)
						row[column.Bind] = value;
			return Result.Success;
		}

		/// <summary>The added and changed rows are taken: the editor record empties and editing ends.</summary>
		public Result AcceptEdits()
		{
			AddedRows.Clear();
			UpdatedRows.Clear();
			Editor.Clear();
			EditKey = null;
			return Result.Success;
		}

		/// <summary>A column of a grid.</summary>
		[Serializable]
		public class GridColumnInfo
		{
			public string ID { get; set; }
			public string UniqueID { get; set; }
			public string Bind { get; set; }
		}

		[Serializable]
		public class ColumnList : IEnumerable
		{
			private readonly ArrayList m_columns = new ArrayList();

			public GridColumnInfo this[string id] { get { foreach (GridColumnInfo c in m_columns) if (c.ID == id) return c; return null; } }

			public int Count { get { return m_columns.Count; } }

			internal void Set(IEnumerable columns)
			{
				m_columns.Clear();
				foreach (GridColumn column in columns)
					m_columns.Add(new GridColumnInfo { ID = column.ID ?? column.Bind, UniqueID = column.ID, Bind = column.Bind });
			}

			public IEnumerator GetEnumerator() { return m_columns.GetEnumerator(); }
		}

		[Serializable]
		public class GridCell
		{
			public GridColumnInfo Column { get; set; }
			public object Value { get; set; }
		}

		[Serializable]
		public class GridCellCollection : IEnumerable
		{
			private readonly ArrayList m_cells = new ArrayList();

			public int Count { get { return m_cells.Count; } }
			public GridCell this[int index] { get { return (GridCell)m_cells[index]; } }
			public GridCell this[string id] { get { foreach (GridCell c in m_cells) if (c.Column.ID == id) return c; return null; } }
			internal void Add(GridCell cell) { m_cells.Add(cell); }
			public IEnumerator GetEnumerator() { return m_cells.GetEnumerator(); }
		}

		[Serializable]
		public class GridRow
		{
			public GridRow() { Cells = new GridCellCollection(); }

			public GridCellCollection Cells { get; private set; }
		}

		[Serializable]
		public class GridRowCollection : ArrayList
		{
			public new GridRow this[int index] { get { return (GridRow)base[index]; } }
		}

		/// <summary>Replaces the rows with those of table.</summary>
		public Result AddData(DataTable table, bool unused = false)
		{
			Table = table == null ? null : table.Copy();
			SelectedKey = null;
			return Result.Success;
		}

		public Result AddData(DataTable table, bool unused, bool unused2) { return AddData(table); }

		public Result ClearData()
		{
			if (Table != null)
				Table.Rows.Clear();
			SelectedKey = null;
			return Result.Success;
		}

		/// <summary>Makes the row the selected one.</summary>
		public Result SelectRow(DataRow row, bool unused)
		{
			SelectedKey = KeyOf(row);
			return Result.Success;
		}

		/// <summary>The key of a row: its PrimaryColumn, else its first column.</summary>
		public object KeyOf(DataRow row) { return row[KeyColumnOf(row.Table)]; }

		internal int KeyColumnOf(DataTable table)
		{
			return !string.IsNullOrEmpty(PrimaryColumn) && table.Columns.Contains(PrimaryColumn) ? table.Columns.IndexOf(PrimaryColumn) : 0;
		}
	}
}
