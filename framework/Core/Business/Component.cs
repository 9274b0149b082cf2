using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using Welririx.Core.Data;
using Welririx.Core.Security;

namespace Welririx.Core.Business
{
	/// <summary>
	/// The base of the business objects: a row of the table named after the component, whose
	/// columns are named after its properties (columns without a property are left alone). A
	/// property that holds a component stores its key; loading a row loads the components it
	/// references, code values only take their code. A load that finds no row answers success
	/// with "no data found".
	/// </summary>
	[Serializable]
	public abstract class Component : IComponent
	{
		private Hashtable m_clean;
		private bool m_dirty;

		protected virtual string Table { get { return GetType().Name; } }

		protected virtual string[] KeyColumns { get { return new string[] { Table + "Key" }; } }

		/// <summary>True when the database numbers new rows (one key column).</summary>
		protected virtual bool AutoKey { get { return KeyColumns.Length == 1; } }

		protected DataProvider Provider { get { return UserInfo.GetProvider(); } }

		public object PrimaryKey { get { return GetValue(KeyColumns[0]); } set { SetValue(KeyColumns[0], value); } }

		public Component Parent { get; set; }

		public bool IsLoaded { get; private set; }

		public string TablesProductFamily
		{
			get { return GetType().Namespace.StartsWith("Welririx.") ? GetType().Namespace.Substring(9) : GetType().Namespace; }
		}

		public virtual string MonikerName { get { return GetType().FullName; } }

		public SystemUser UserInfo { get { return SystemUser.Current; } }

		public virtual Result LoadByKey()
		{
			List<object> values = new List<object>();
			string where = KeyCondition(values);
			return LoadWhere(where, values.ToArray());
		}

		public virtual Result LoadByID() { return LoadByKey(); }

		public virtual Result Load() { return LoadByKey(); }

		public virtual Result Add() { return Insert(); }

		public virtual Result Update()
		{
			List<object> values = new List<object>();
			List<string> sets = new List<string>();
			foreach (string column in Columns())
			{
				object value = GetValue(column);
				if (value == null || Array.IndexOf(KeyColumns, column) >= 0)
					continue;
				sets.Add("\"" + column + "\" = @p" + values.Count);
				values.Add(value);
			}
			string where = KeyCondition(values);
			int rows;
			long key;
			Result result = Provider.Execute("UPDATE \"" + Table + "\" SET " + string.Join(", ", sets.ToArray()) + " WHERE " + where, values.ToArray(), out rows, out key);
			if (result.IsSuccess)
				SetClean();
			return result.IsSuccess && rows == 0 ? Result.NoDataFound : result;
		}

		public virtual Result Delete()
		{
			List<object> values = new List<object>();
			string where = KeyCondition(values);
			int rows;
			long key;
			Result result = Provider.Execute("DELETE FROM \"" + Table + "\" WHERE " + where, values.ToArray(), out rows, out key);
			if (result.IsSuccess)
				IsLoaded = false;
			return result.IsSuccess && rows == 0 ? Result.NoDataFound : result;
		}

		/// <summary>Back to a new, empty object.</summary>
		public virtual Result Clear()
		{
			CopyValues(CreateEmpty());
			IsLoaded = false;
			m_clean = null;
			m_dirty = false;
			return Result.Success;
		}

		public Result BeginTransaction() { return Provider.BeginTransaction(); }

		public Result CommitTransaction() { return Provider.Commit(); }

		public Result RollBackTransaction() { return Provider.Rollback(); }

		/// <summary>A property by its dotted path ("PreDirection.Code"); null when there is none.</summary>
		public object GetProperty(string name) { return GetPath(this, name); }

		public void SetProperty(string name, object value) { SetPath(this, name, value); }

		/// <summary>True when a column's value differs from the last load or save (or from a new object's).</summary>
		public bool IsDirty()
		{
			return m_dirty || !Same(Snapshot(), m_clean ?? CreateEmpty().Snapshot());
		}

		public void SetClean()
		{
			m_clean = Snapshot();
			m_dirty = false;
		}

		public void SetDirty() { m_dirty = true; }

		/// <summary>Inserts the row; a new key is read back into the key property.</summary>
		protected Result Insert()
		{
			List<string> names = new List<string>();
			List<string> parameters = new List<string>();
			List<object> values = new List<object>();
			foreach (string column in Columns())
			{
				object value = GetValue(column);
				if (value == null || AutoKey && column == KeyColumns[0])
					continue;
				names.Add("\"" + column + "\"");
				parameters.Add("@p" + values.Count);
				values.Add(value);
			}
			int rows;
			long key;
			Result result = Provider.Execute("INSERT INTO \"" + Table + "\" (" + string.Join(", ", names.ToArray()) + ") VALUES (" + string.Join(", ", parameters.ToArray()) + ")", values.ToArray(), out rows, out key);
			if (result.IsSuccess)
			{
				if (AutoKey)
					SetValue(KeyColumns[0], key);
				IsLoaded = true;
				SetClean();
			}
			return result;
		}

		/// <summary>Loads the first row that meets the condition (values @p0 …).</summary>
		protected Result LoadWhere(string where, params object[] values)
		{
			DataTable table;
			Result result = Provider.Query("SELECT * FROM \"" + Table + "\" WHERE " + where + " LIMIT 1", values, out table);
			if (result.IsSuccess && table.Rows.Count == 0)
				return Result.NoDataFound;
			if (result.IsSuccess)
				Fill(table.Rows[0], null, null);
			return result;
		}

		/// <summary>Takes a row's values; the known column gets the known component instead of loading it.</summary>
		internal void Fill(DataRow row, string knownColumn, Component known)
		{
			foreach (DataColumn column in row.Table.Columns)
			{
				if (column.ColumnName == knownColumn)
					FindProperty(GetType(), knownColumn).SetValue(this, known, null);
				else
					SetValue(column.ColumnName, row[column]);
			}
			IsLoaded = true;
			SetClean();
		}

		/// <summary>Runs the work in a transaction: committed when it succeeds, rolled back when not.</summary>
		protected Result InTransaction(Func<Result> work)
		{
			Result result = BeginTransaction();
			if (result.HasFailed)
				return result;
			try
			{
				result = work();
			}
			catch (Exception ex)
			{
				result = new Result(-1L, ResultSeverity.Error, ex);
			}
			return result.IsSuccess ? result + CommitTransaction() : result + RollBackTransaction();
		}

		/// <summary>The column's value as stored; null when no property holds the column.</summary>
		protected virtual object GetValue(string column)
		{
			PropertyInfo property = FindProperty(GetType(), column);
			return property == null ? null : DataProvider.ToDb(property.GetValue(this, null));
		}

		/// <summary>Sets the column's property from a stored value.</summary>
		protected virtual void SetValue(string column, object value)
		{
			PropertyInfo property = FindProperty(GetType(), column);
			if (property == null || !property.CanWrite)
				return;
			Component current = property.GetValue(this, null) as Component;
			if (current != null)
			{
				Component reference = current.CreateEmpty();
				reference.SetValue(reference.KeyColumns[0], value);
				if (!(reference is IComponentCode) && reference.PrimaryKey is int && (int)reference.PrimaryKey > 1)
					reference.LoadByKey();
				value = reference;
			}
			property.SetValue(this, ConvertTo(value, property.PropertyType), null);
		}

		/// <summary>A new empty object of the same kind.</summary>
		protected virtual Component CreateEmpty() { return (Component)Activator.CreateInstance(GetType(), true); }

		/// <summary>Takes the source's column values; code values are copied, other components shared.</summary>
		protected void CopyValues(Component source)
		{
			foreach (string column in Columns())
			{
				PropertyInfo property = FindProperty(GetType(), column);
				PropertyInfo from = FindProperty(source.GetType(), column);
				if (property == null || from == null || !property.CanWrite)
					continue;
				object value = from.GetValue(source, null);
				if (value is IComponentCode)
				{
					Component code = ((Component)value).CreateEmpty();
					code.SetValue(code.KeyColumns[0], ((IComponent)value).PrimaryKey);
					value = code;
				}
				if (value == null || property.PropertyType.IsInstanceOfType(value))
					property.SetValue(this, value, null);
			}
		}

		internal string TableName { get { return Table; } }

		internal string[] KeyNames { get { return KeyColumns; } }

		internal void SetColumn(string column, object value) { SetValue(column, value); }

		/// <summary>A new object with this one's column values.</summary>
		internal Component Copy()
		{
			Component copy = CreateEmpty();
			copy.CopyValues(this);
			return copy;
		}

		/// <summary>Points references to unsaved components of the parent's table at the parent.</summary>
		internal void AttachTo(Component parent)
		{
			foreach (string column in Columns())
			{
				PropertyInfo property = FindProperty(GetType(), column);
				Component reference = property == null ? null : property.GetValue(this, null) as Component;
				if (reference != null && reference != parent && reference.Table == parent.Table
					&& reference.PrimaryKey is int && (int)reference.PrimaryKey < 2)
					property.SetValue(this, parent, null);
			}
		}

		/// <summary>The values of the columns that properties hold.</summary>
		internal Hashtable Snapshot()
		{
			Hashtable values = new Hashtable();
			foreach (string column in Columns())
			{
				object value = GetValue(column);
				if (value != null)
					values[column] = value;
			}
			return values;
		}

		internal static bool Same(Hashtable a, Hashtable b)
		{
			if (a.Count != b.Count)
				return false;
			foreach (DictionaryEntry entry in a)
				if (!Equals(entry.Value, b[entry.Key]))
					return false;
			return true;
		}

		internal List<string> Columns()
		{
			List<string> names = new List<string>();
			foreach (DataRow row in Provider.TableInfo(Table).Rows)
				names.Add((string)row["name"]);
			return names;
		}

		internal static object GetPath(object target, string path)
		{
			foreach (string segment in path.Split('.'))
			{
				PropertyInfo property = target == null ? null : FindProperty(target.GetType(), segment);
				if (property == null)
					return null;
				target = property.GetValue(target, null);
			}
			return target;
		}

		internal static void SetPath(object target, string path, object value)
		{
			int dot = path.LastIndexOf('.');
			object owner = dot < 0 ? target : GetPath(target, path.Substring(0, dot));
			PropertyInfo property = owner == null ? null : FindProperty(owner.GetType(), path.Substring(dot + 1));
			if (property == null || !property.CanWrite)
				throw new ArgumentException("No property " + path + " in " + target.GetType().Name);
			property.SetValue(owner, ConvertTo(value, property.PropertyType), null);
		}

		/// <summary>The property of that name, looked for from the most derived class up (so "new" properties win).</summary>
		internal static PropertyInfo FindProperty(Type type, string name)
		{
			for (; type != null; type = type.BaseType)
			{
				PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (property != null)
					return property;
			}
			return null;
		}

		/// <summary>The key condition, its values added after those already in the list.</summary>
		private string KeyCondition(List<object> values)
		{
			string where = "";
			foreach (string column in KeyColumns)
			{
				where += (where.Length > 0 ? " AND \"" : "\"") + column + "\" = @p" + values.Count;
				values.Add(GetValue(column));
			}
			return where;
		}

		private static object ConvertTo(object value, Type type)
		{
			if (value == null || value is DBNull)
				return type == typeof(string) ? "" : type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(value))
				return value;
			// A date left empty is unset.
			if (type == typeof(DateTime) && value is string && ((string)value).Trim().Length == 0)
				return DateTime.MinValue;
			if (type == typeof(bool))
				return value.CastToBool();
			if (type == typeof(int))
				return value.CastToInt();
			if (type.IsEnum)
				return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
