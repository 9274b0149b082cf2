using System;
using System.Collections.Generic;
using System.Data;
using Welririx.Core.Security;

namespace Welririx.Core.Business
{
	/// <summary>
	/// The queries of the business collections that select by a key or a condition rather than
	/// by their parent (Billing, AssetManagement): rows of one table read into components of one
	/// moniker, and the plain statements those collections run.
	/// </summary>
	internal static class ComponentQuery
	{
		/// <summary>
		/// Replaces the collection's items by the components of the moniker that the SELECT gives
		/// (its columns are the table's); the known column gets the known component instead of
		/// loading it.
		/// </summary>
		internal static Result Fill<T>(ComponentCollection<T> target, string moniker, string sql, object[] args, string knownColumn, Component known) where T : class
		{
			target.Clear();
			DataTable rows;
			Result result = SystemUser.Current.GetProvider().Query(sql, args, out rows);
			if (result.IsSuccess)
				foreach (DataRow row in rows.Rows)
				{
					Component item = (Component)ComponentFactory.Create(moniker);
					item.Fill(row, knownColumn, known);
					target.Add((T)(object)item);
				}
			return result;
		}

		internal static Result Fill<T>(ComponentCollection<T> target, string moniker, string sql, params object[] args) where T : class
		{
			return Fill(target, moniker, sql, args, null, null);
		}

		/// <summary>The first column of the first row (null when there is none).</summary>
		internal static Result Scalar(string sql, object[] args, out object value)
		{
			DataTable rows;
			Result result = SystemUser.Current.GetProvider().Query(sql, args, out rows);
			value = result.IsSuccess && rows.Rows.Count > 0 && !(rows.Rows[0][0] is DBNull) ? rows.Rows[0][0] : null;
			return result;
		}

		internal static Result Rows(string sql, object[] args, out DataTable rows)
		{
			return SystemUser.Current.GetProvider().Query(sql, args, out rows);
		}

		internal static Result Execute(string sql, params object[] args)
		{
			int rows;
			long key;
			return SystemUser.Current.GetProvider().Execute(sql, args, out rows, out key);
		}

		/// <summary>
		/// Deletes the rows of the parent (parentColumn = parentKey) whose keyColumn is none of
		/// the kept keys.
		/// </summary>
		internal static Result DeleteOthers(string table, string parentColumn, object parentKey, string keyColumn, IList<object> kept)
		{
			List<object> args = new List<object> { parentKey };
			string sql = "DELETE FROM \"" + table + "\" WHERE \"" + parentColumn + "\" = @p0";
			if (kept.Count > 0)
			{
				List<string> names = new List<string>();
				foreach (object key in kept)
				{
					names.Add("@p" + args.Count);
					args.Add(key);
				}
				sql += " AND \"" + keyColumn + "\" NOT IN (" + string.Join(", ", names.ToArray()) + ")";
			}
			return Execute(sql, args.ToArray());
		}
	}
}
