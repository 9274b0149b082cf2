/*
 * Keeps an applet's components in a hashtable keyed by ID, so adding or setting an ID that is
 * already held replaces its component; looking up a missing or null ID gives null.
 */
using System;
using System.Collections;

namespace Welririx.Core.Business
{
	/// <summary>An applet's business components by ID; the runtime keeps it between requests.</summary>
	[Serializable]
	public class ComponentList : IEnumerable
	{
		private readonly Hashtable m_items = new Hashtable();

		public int Count { get { return m_items.Count; } }

		public IComponent this[string id] { set { m_items[id] = value; } }

		public IComponent this[string moniker, string id] { set { m_items[id] = value; } }

		/// <summary>Creates the component the moniker names and keeps it under the id.</summary>
		public void Add(string moniker, string id) { m_items[id] = ComponentFactory.Create(moniker); }

		public void Add(IComponent component, string id) { m_items[id] = component; }

		public void Add(string id, IComponent component) { m_items[id] = component; }

		/// <summary>
		/// The null check comes first because a Hashtable throws on a null key; an ID that was
		/// never added gives null.
		/// </summary>
		public IComponent GetByID(string id) { return id == null ? null : (IComponent)m_items[id]; }

		public T GetById<T>(string id) { return (T)(object)GetByID(id); }

		public void Remove(IComponent component, string id) { m_items.Remove(id); }

		public void RemoveByID(string id) { m_items.Remove(id); }

		public void Clear() { m_items.Clear(); }

		/// <summary>
		/// Yields DictionaryEntry pairs (Key is the ID, Value the component) in no set order.
		/// </summary>
		public IDictionaryEnumerator GetEnumerator() { return m_items.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
