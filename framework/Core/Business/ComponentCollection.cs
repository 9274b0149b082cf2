/*
 * Holds components of one moniker and acts as a component itself. A child collection, built with a
 * parent and the items' parent column, reads the rows whose column holds the parent's key and
 * fills each item with the parent object. A free-standing collection, built from a moniker alone,
 * reads by conditions: it selects key columns through SqlBuilder and loads each item by key, and
 * it keeps the last conditions so the parameterless Load can run them again. The bulk operations
 * sum the items' Results through ForEach. AddAll and CopyTo let a parent insert its items after it
 * is saved, or copy them to another parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;

namespace Welririx.Core.Business
{
	/// <summary>
	/// Components of one moniker, itself a component (applets keep collections in CompList). A
	/// child collection knows its parent and the items' column that holds the parent's key; Load
	/// reads the items whose column holds it. Add, Update and Delete act on every item.
	/// </summary>
	[Serializable]
	public class ComponentCollection<T> : IComponent, IReadOnlyComponent, IEnumerable<T> where T : class
	{
		private readonly List<T> m_items = new List<T>();
		private readonly Component m_parent;
		private readonly string m_moniker;
		private readonly string m_parentColumn;
		private DBOperativeCollection m_where;

		public ComponentCollection(string moniker) : this(null, moniker, null) { }

		public ComponentCollection(Component parent, string moniker, string parentColumn)
		{
			m_parent = parent;
			m_moniker = moniker;
			m_parentColumn = parentColumn;
		}

		public int Count { get { return m_items.Count; } }

		public object PrimaryKey { get { return null; } }

		public Component Parent { get; set; }

		public bool IsLoaded { get; private set; }

		/// <summary>
		/// Skips the nine characters of "Welririx." and stops at the last dot, so
		/// "Welririx.Property.Address" gives Substring(9, 17 - 9), which is "Property". The moniker
		/// must have a dot after those nine characters.
		/// </summary>
		public string TablesProductFamily { get { return m_moniker.Substring(9, m_moniker.LastIndexOf('.') - 9); } }

		public T this[int index] { get { return m_items[index]; } }

		public Result Add(T item)
		{
			m_items.Add(item);
			return Result.Success;
		}

		public void Remove(T item) { m_items.Remove(item); }

		public void RemoveAt(int index) { m_items.RemoveAt(index); }

		public Result Clear()
		{
			m_items.Clear();
			return Result.Success;
		}

		public Result Add() { return ForEach(delegate (IComponent item) { return item.Add(); }); }

		public Result Update() { return ForEach(delegate (IComponent item) { return item.Update(); }); }

		public Result Delete() { return ForEach(delegate (IComponent item) { return item.Delete(); }); }

		public Result LoadByKey() { return Load(); }

		public Result LoadByID() { return Load(); }

		public Result BeginTransaction() { return DataProvider.Default.BeginTransaction(); }

		public Result CommitTransaction() { return DataProvider.Default.Commit(); }

		public Result RollBackTransaction() { return DataProvider.Default.Rollback(); }

		public object GetProperty(string name) { return Component.GetPath(this, name); }

		public void SetProperty(string name, object value) { Component.SetPath(this, name, value); }

		public bool IsDirty()
		{
			// Any one dirty item makes the whole collection dirty, and an empty collection is
			// clean.
			foreach (T item in m_items)
				if (((IComponent)item).IsDirty())
					return true;
			return false;
		}

		public void SetClean() { ForEach(delegate (IComponent item) { item.SetClean(); return Result.Success; }); }

		public void SetDirty() { ForEach(delegate (IComponent item) { item.SetDirty(); return Result.Success; }); }

		/// <summary>Reads the parent's items; a free-standing list reads again what its last conditions select; a list of an unsaved parent, or a free-standing one, keeps what was added to it.</summary>
		public Result Load()
		{
			// With no conditions read yet, a free-standing collection keeps its items and IsLoaded
			// stays unchanged.
			if (m_parent == null)
				return m_where != null ? Load(m_where) : Result.Success;
			// This is set before the key check, so a collection of an unsaved parent counts as
			// loaded even though it keeps what was added to it.
			IsLoaded = true;
			Component prototype = ComponentFactory.Create(m_moniker) as Component;
			object key = m_parent.PrimaryKey;
			// Only an int key of 2 or more is read. A key of 0 or 1, a null key, or a string key
			// returns success and leaves the items untouched.
			if (prototype == null || !(key is int) || (int)key < 2)
				return Result.Success;
			// The items are cleared only after the checks, so added items survive until a real
			// read. On a failed query the list stays empty and the error is returned.
			m_items.Clear();
			DataTable rows;
			Result result = prototype.UserInfo.GetProvider().Query("SELECT * FROM \"" + prototype.TableName + "\" WHERE \"" + m_parentColumn + "\" = @p0", new object[] { key }, out rows);
			if (result.IsSuccess)
				foreach (DataRow row in rows.Rows)
				{
					Component item = (Component)ComponentFactory.Create(m_moniker);
					// Passing the parent column and parent lets each item point that reference at
					// this parent object.
					item.Fill(row, m_parentColumn, m_parent);
					// The cast goes through object because T is constrained only to class, not to
					// Component.
					m_items.Add((T)(object)item);
				}
			return result;
		}

		/// <summary>Reads the items the conditions select.</summary>
		public Result Load(DBOperativeCollection where)
		{
			m_items.Clear();
			// The list is kept by reference, so conditions added to it later count on the next
			// parameterless Load.
			m_where = where;
			IsLoaded = true;
			Component prototype = (Component)ComponentFactory.Create(m_moniker);
			DBOperativeCollection select = new DBOperativeCollection();
			// Only the key columns are selected, each as Table.Key, so the row's positions follow
			// the order of KeyNames.
			foreach (string key in prototype.KeyNames)
				select.Add(new IDOperativeByCommonID(prototype.TablesProductFamily, prototype.TableName + "." + key));
			SqlBuilder query = new SqlBuilder(prototype.UserInfo.GetProvider());
			query.SetAllSelectColumns(select);
			query.SetAllWhereOperatives(where);
			DataSetPager pager = null;
			Result result = query.ExecuteSql(ref pager);
			if (result.IsSuccess)
				foreach (DataRow row in pager.Tables[0].Rows)
				{
					Component item = (Component)ComponentFactory.Create(m_moniker);
					for (int i = 0; i < prototype.KeyNames.Length; i++)
						item.SetColumn(prototype.KeyNames[i], row[i]);
					// A failed load is summed into the result, but the item is still added.
					result += item.LoadByKey();
					m_items.Add((T)(object)item);
				}
			return result;
		}

		/// <summary>Inserts the items, their unsaved references to the parent's table pointed at the parent.</summary>
		internal Result AddAll(Component parent)
		{
			Result result = Result.Success;
			foreach (T item in m_items)
			{
				// AttachTo runs before Add so that a reference to the parent's table carries the
				// parent's new key into the insert.
				Component component = (Component)(object)item;
				component.AttachTo(parent);
				result += component.Add();
				// The loop stops at the first failure, and later items are not inserted.
				if (result.HasFailed)
					break;
			}
			return result;
		}

		/// <summary>Copies of the items, belonging to another parent.</summary>
		internal void CopyTo(ComponentCollection<T> target, Component parent)
		{
			foreach (T item in m_items)
			{
				Component copy = ((Component)(object)item).Copy();
				// The property named by m_parentColumn on the copy is pointed at the new parent.
				Component.FindProperty(copy.GetType(), m_parentColumn).SetValue(copy, parent, null);
				target.Add((T)(object)copy);
			}
		}

		/// <summary>
		/// Runs the action on every item without stopping on failure and returns the sum of their
		/// Results.
		/// </summary>
		private Result ForEach(Func<IComponent, Result> action)
		{
			Result result = Result.Success;
			foreach (T item in m_items)
				result += action((IComponent)item);
			return result;
		}

		public IEnumerator<T> GetEnumerator() { return m_items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return m_items.GetEnumerator(); }
	}
}
