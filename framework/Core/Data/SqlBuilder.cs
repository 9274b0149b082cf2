using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Welririx.Core.Data.Paging;

namespace Welririx.Core.Data
{
	/// <summary>Where a query reads from; MaxRecords above 0 caps the rows it gives.</summary>
	public class QueryDataSource
	{
		public int MaxRecords { get; set; }
	}

	/// <summary>
	/// Turns select, where and order lists into one SELECT. A qualified id names the root table,
	/// then a path: a segment that is a reference column of the table joins the table it
	/// references, any other segment names a child table (the segment less its plural "s")
	/// that references the table; the last segment is the column. Every value is a parameter;
	/// a condition whose value is blank is left out, since a blank field asks for nothing.
	/// </summary>
	public class SqlBuilder
	{
		private readonly DataProvider m_provider;
		private DBOperativeCollection m_select;
		private DBOperativeCollection m_where;
		private readonly List<string> m_order = new List<string>();

		// Built per statement: the root table, the alias and table of each joined path, the joins, the values.
		private string m_root;
		private Dictionary<string, string[]> m_paths;
		private StringBuilder m_joins;
		private List<object> m_args;

		public SqlBuilder(DataProvider provider)
		{
			m_provider = provider ?? DataProvider.Default;
			DataSource = new QueryDataSource();
		}

		public QueryDataSource DataSource { get; private set; }

		public void InitializeQuery()
		{
			m_select = null;
			m_where = null;
			m_order.Clear();
		}

		public void SetAllSelectColumns(DBOperativeCollection select) { m_select = select; }

		/// <summary>The list is read when the query runs, so conditions added to it afterwards count.</summary>
		public void SetAllWhereOperatives(DBOperativeCollection where) { m_where = where; }

		public Result AddOrderBy(string productFamily, string qualifiedCommonID)
		{
			m_order.Add(qualifiedCommonID);
			return Result.Success;
		}

		public Result ExecuteSql(ref DataSetPager pager)
		{
			string sql = null;
			return ExecuteSql(null, null, ref pager, ref sql);
		}

		/// <summary>Runs the query; the first two arguments are not used (the module passes null); sql gets the statement.</summary>
		public Result ExecuteSql(object unused1, object unused2, ref DataSetPager pager, ref string sql)
		{
			m_root = null;
			m_paths = new Dictionary<string, string[]>();
			m_joins = new StringBuilder();
			m_args = new List<object>();
			try
			{
				List<string> columns = new List<string>();
				if (m_select != null)
					foreach (IDOperativeByCommonID operative in m_select)
					{
						string column = Column(operative.QualifiedCommonID) + " AS \"" + operative.QualifiedCommonID + "\"";
						if (!columns.Contains(column))
							columns.Add(column);
					}
				string where = m_where == null ? null : Where(m_where, Concatinator.And);
				List<string> order = new List<string>();
				foreach (string id in m_order)
					order.Add(Column(id));
				if (m_root == null)
					return new Result(-1L, ResultSeverity.Error, "The query names no table.");
				if (columns.Count == 0)
					columns.Add("t0.*");

				StringBuilder text = new StringBuilder("SELECT DISTINCT ");
				text.Append(string.Join(", ", columns.ToArray()));
				text.Append(" FROM \"").Append(m_root).Append("\" t0").Append(m_joins);
				if (where != null)
					text.Append(" WHERE ").Append(where);
				if (order.Count > 0)
					text.Append(" ORDER BY ").Append(string.Join(", ", order.ToArray()));
				if (DataSource.MaxRecords > 0)
				{
					text.Append(" LIMIT @p").Append(m_args.Count);
					m_args.Add(DataSource.MaxRecords);
				}
				sql = text.ToString();
			}
			catch (Exception ex)
			{
				return new Result(-1L, ResultSeverity.Error, ex);
			}

			DataTable table;
			Result result = m_provider.Query(sql, m_args.ToArray(), out table);
			if (result.IsSuccess)
			{
				pager = new DataSetPager();
				pager.Tables.Add((DataTablePager)table);
			}
			return result;
		}

		/// <summary>The items joined left to right: a condition by the given operator, a group by its own.</summary>
		private string Where(DBOperativeCollection items, Concatinator join)
		{
			string sql = null;
			foreach (object item in items)
			{
				IDOpNestCollection group = item as IDOpNestCollection;
				string part = group != null ? Where(group.Items, group.Inner) : Condition((IDOperativeByCommonID)item);
				Concatinator op = group != null ? group.Outer : join;
				if (part == null)
					continue;
				sql = sql == null ? part : "(" + sql + ")" + (op == Concatinator.Or ? " OR " : " AND ") + "(" + part + ")";
			}
			return sql;
		}

		private string Condition(IDOperativeByCommonID operative)
		{
			if (operative.Operator == ComparisonOperator.IsNull)
				return Column(operative.QualifiedCommonID) + " IS NULL";

			object value = DataProvider.ToDb(operative.Value);
			if (value is DBNull || value is string && ((string)value).Trim().Length == 0)
				return null;
			string column = Column(operative.QualifiedCommonID);
			string parameter = "@p" + m_args.Count;
			m_args.Add(value);
			switch (operative.Operator)
			{
				case ComparisonOperator.Like: return column + " LIKE " + parameter;
				case ComparisonOperator.CONTAINS: return column + " LIKE '%' || " + parameter + " || '%'";
				case ComparisonOperator.GreaterThanOrEqual: return column + " >= " + parameter;
				default: return column + " = " + parameter;
			}
		}

		/// <summary>The alias and column a qualified id names, joining the tables on its path.</summary>
		private string Column(string qualifiedCommonID)
		{
			string[] segments = qualifiedCommonID.Split('.');
			if (segments.Length < 2)
				throw new ArgumentException("Not a qualified id: " + qualifiedCommonID);
			if (m_root == null)
			{
				m_root = segments[0];
				m_paths[m_root] = new string[] { "t0", m_root };
			}
			else if (m_root != segments[0])
				throw new ArgumentException("One query reads one root table: " + qualifiedCommonID);

			string path = m_root;
			string[] current = m_paths[m_root];
			for (int i = 1; i < segments.Length - 1; i++)
			{
				path += "." + segments[i];
				string[] next;
				if (!m_paths.TryGetValue(path, out next))
				{
					next = Join(current, segments[i]);
					m_paths[path] = next;
				}
				current = next;
			}

			string name = segments[segments.Length - 1];
			foreach (DataRow column in m_provider.TableInfo(current[1]).Rows)
				if ((string)column["name"] == name)
					return current[0] + ".\"" + name + "\"";
			throw new ArgumentException("No column " + name + " in " + current[1] + ": " + qualifiedCommonID);
		}

		/// <summary>Joins the table a segment leads to from the given one (alias, table); gives its alias and table.</summary>
		private string[] Join(string[] from, string segment)
		{
			string alias = "t" + m_paths.Count;
			foreach (DataRow key in m_provider.ForeignKeys(from[1]).Rows)
				if ((string)key["from"] == segment)
				{
					string target = (string)key["table"];
					m_joins.Append(" LEFT JOIN \"" + target + "\" " + alias + " ON " + alias + ".\"" + key["to"] + "\" = " + from[0] + ".\"" + segment + "\"");
					return new string[] { alias, target };
				}
			string child = segment.EndsWith("s") ? segment.Substring(0, segment.Length - 1) : segment;
			foreach (DataRow key in m_provider.ForeignKeys(child).Rows)
				if ((string)key["table"] == from[1])
				{
					m_joins.Append(" LEFT JOIN \"" + child + "\" " + alias + " ON " + alias + ".\"" + key["from"] + "\" = " + from[0] + ".\"" + key["to"] + "\"");
					return new string[] { alias, child };
				}
			throw new ArgumentException("No table is reached by " + segment + " from " + from[1]);
		}
	}
}
