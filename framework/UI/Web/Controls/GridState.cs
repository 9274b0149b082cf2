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

		public Result Refresh(bool reload = false)
		{
			Reload = true;
			return Result.Success;
		}

		public GridState() { DeletedKeys = new ArrayList(); }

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
		public object KeyOf(DataRow row)
		{
			return !string.IsNullOrEmpty(PrimaryColumn) && row.Table.Columns.Contains(PrimaryColumn) ? row[PrimaryColumn] : row[0];
		}
	}
}
