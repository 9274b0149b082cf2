/*
 * Holds an address service's garbage and quantity fields, each with the items that belong to its
 * definition; every row is keyed by its service and its definition. Loading goes in two steps: a
 * field collection's LoadFor fills the service's fields, and then each field's LoadItems fills its
 * items through a join on that field's definition key. CopyFrom makes a field share the other
 * field's item objects, while Duplicate gives the new field copies of them. The quantity classes
 * follow the garbage classes member for member.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Billing
{
	/// <summary>A garbage field of an address service; the pair (AddressService, GarbageField) is the key.</summary>
	[Serializable]
	public class AddressGarbageField : Component, IAddressGarbageField
	{
		/// <summary>
		/// Clear and CopyFrom empty this collection instead of replacing it, so AddressGarbageItems
		/// returns the same instance for the whole life of the field.
		/// </summary>
		private readonly AddressGarbageItemCollection m_items = new AddressGarbageItemCollection();

		/// <summary>
		/// The constructor gives both key properties objects, so they are never null, and their
		/// setters are not public.
		/// </summary>
		public AddressGarbageField()
		{
			AddressService = new AddressService();
			GarbageField = new GarbageField();
		}

		protected override string[] KeyColumns { get { return new string[] { "AddressService", "GarbageField" }; } }

		public IAddressService AddressService { get; internal set; }
		public IGarbageField GarbageField { get; private set; }
		public int NumberOfPickups { get; set; }
		public int QuantityAtAddress { get; set; }

		public IAddressGarbageItemCollection AddressGarbageItems { get { return m_items; } }

		/// <summary>Takes the other field's values, its items included (the same item objects).</summary>
		public Result CopyFrom(IAddressGarbageField source)
		{
			// The cast throws when the source is some other IAddressGarbageField implementation.
			AddressGarbageField from = (AddressGarbageField)source;
			CopyValues(from);
			// The items are cleared first so that items held before do not stay. The source's item
			// objects are then added as they are, so a change to one shows in both fields;
			// Duplicate gives separate copies instead.
			m_items.Clear();
			foreach (IAddressGarbageItem item in from.m_items)
				m_items.Add(item);
			return Result.Success;
		}

		public override Result Clear()
		{
			// The items are part of the field's state, so Clear empties them along with the
			// values.
			m_items.Clear();
			return base.Clear();
		}

		/// <summary>A copy with copies of the items.</summary>
		internal AddressGarbageField Duplicate()
		{
			AddressGarbageField copy = (AddressGarbageField)Copy();
			// Each item is copied through its own Copy, so the duplicate shares no item objects
			// with this field. AddressService.CopyFrom relies on this when it copies a service's
			// fields.
			foreach (AddressGarbageItem item in m_items)
				copy.m_items.Add((IAddressGarbageItem)item.Copy());
			return copy;
		}

		/// <summary>Loads the service's items of this field.</summary>
		internal Result LoadItems(AddressService service)
		{
			// The join keeps only the service's items whose GarbageItem belongs to this field's
			// GarbageField, and the service's items of other fields are left out. The field must
			// already carry its GarbageFieldKey, so LoadFor fills the fields before it calls this.
			return ComponentQuery.Fill(m_items, "Welririx.Billing.AddressGarbageItem",
				"SELECT a.* FROM AddressGarbageItem a JOIN GarbageItem g ON g.GarbageItemKey = a.GarbageItem WHERE a.AddressService = @p0 AND g.GarbageField = @p1 ORDER BY a.GarbageItem",
				new object[] { service.AddressServiceKey, GarbageField.GarbageFieldKey }, "AddressService", service);
		}
	}

	[Serializable]
	public class AddressGarbageFieldCollection : ComponentCollection<IAddressGarbageField>, IAddressGarbageFieldCollection
	{
		public AddressGarbageFieldCollection() : base("Welririx.Billing.AddressGarbageField") { }

		internal Result LoadFor(AddressService service)
		{
			// The fields are filled before the loop because each LoadItems reads its field's
			// definition key. Each item load's result is added to the total, and the loop goes on
			// after a failure.
			Result result = ComponentQuery.Fill(this, "Welririx.Billing.AddressGarbageField",
				"SELECT * FROM AddressGarbageField WHERE AddressService = @p0 ORDER BY GarbageField", new object[] { service.AddressServiceKey }, "AddressService", service);
			foreach (AddressGarbageField field in this)
				result += field.LoadItems(service);
			return result;
		}
	}

	/// <summary>The quantity of a garbage item at an address service; the pair (AddressService, GarbageItem) is the key.</summary>
	[Serializable]
	public class AddressGarbageItem : Component, IAddressGarbageItem
	{
		public AddressGarbageItem()
		{
			AddressService = new AddressService();
			GarbageItem = new GarbageItem();
		}

		/// <summary>
		/// A service has at most one row for each garbage item, so SaveGarbageFields in
		/// AddressService can update the row by this pair or insert it.
		/// </summary>
		protected override string[] KeyColumns { get { return new string[] { "AddressService", "GarbageItem" }; } }

		public IAddressService AddressService { get; internal set; }
		public IGarbageItem GarbageItem { get; private set; }
		/// <summary>
		/// When the field has any items, AddressService sums this value into the field's
		/// QuantityAtAddress on save.
		/// </summary>
		public int QuantityAtAddress { get; set; }
	}

	[Serializable]
	public class AddressGarbageItemCollection : ComponentCollection<IAddressGarbageItem>, IAddressGarbageItemCollection
	{
		public AddressGarbageItemCollection() : base("Welririx.Billing.AddressGarbageItem") { }
	}

	/// <summary>A quantity field of an address service; the pair (AddressService, QuantityField) is the key.</summary>
	[Serializable]
	public class AddressQuantityField : Component, IAddressQuantityField
	{
		private readonly AddressQuantityItemCollection m_items = new AddressQuantityItemCollection();

		public AddressQuantityField()
		{
			AddressService = new AddressService();
			QuantityField = new QuantityField();
		}

		protected override string[] KeyColumns { get { return new string[] { "AddressService", "QuantityField" }; } }

		public IAddressService AddressService { get; internal set; }
		public IQuantityField QuantityField { get; private set; }
		public int QuantityAtAddress { get; set; }

		public IAddressQuantityItemCollection AddressQuantityItems { get { return m_items; } }

		/// <summary>Takes the other field's values, its items included (the same item objects).</summary>
		public Result CopyFrom(IAddressQuantityField source)
		{
			AddressQuantityField from = (AddressQuantityField)source;
			CopyValues(from);
			m_items.Clear();
			// As in the garbage field, the item objects are shared with the source, not copied.
			foreach (IAddressQuantityItem item in from.m_items)
				m_items.Add(item);
			return Result.Success;
		}

		public override Result Clear()
		{
			m_items.Clear();
			return base.Clear();
		}

		internal AddressQuantityField Duplicate()
		{
			AddressQuantityField copy = (AddressQuantityField)Copy();
			// Each item is copied through its own Copy, so the duplicate shares no item objects
			// with this field.
			foreach (AddressQuantityItem item in m_items)
				copy.m_items.Add((IAddressQuantityItem)item.Copy());
			return copy;
		}

		internal Result LoadItems(AddressService service)
		{
			// The join on QuantityItem limits the rows to the items of this field's QuantityField,
			// ordered by item key.
			return ComponentQuery.Fill(m_items, "Welririx.Billing.AddressQuantityItem",
				"SELECT a.* FROM AddressQuantityItem a JOIN QuantityItem q ON q.QuantityItemKey = a.QuantityItem WHERE a.AddressService = @p0 AND q.QuantityField = @p1 ORDER BY a.QuantityItem",
				new object[] { service.AddressServiceKey, QuantityField.QuantityFieldKey }, "AddressService", service);
		}
	}

	[Serializable]
	public class AddressQuantityFieldCollection : ComponentCollection<IAddressQuantityField>, IAddressQuantityFieldCollection
	{
		public AddressQuantityFieldCollection() : base("Welririx.Billing.AddressQuantityField") { }

		internal Result LoadFor(AddressService service)
		{
			// The fields are filled first, and then each field's items are loaded. The results are
			// summed, so one failure marks the whole load.
			Result result = ComponentQuery.Fill(this, "Welririx.Billing.AddressQuantityField",
				"SELECT * FROM AddressQuantityField WHERE AddressService = @p0 ORDER BY QuantityField", new object[] { service.AddressServiceKey }, "AddressService", service);
			foreach (AddressQuantityField field in this)
				result += field.LoadItems(service);
			return result;
		}
	}

	/// <summary>The quantity of a quantity item at an address service; the pair (AddressService, QuantityItem) is the key.</summary>
	[Serializable]
	public class AddressQuantityItem : Component, IAddressQuantityItem
	{
		public AddressQuantityItem()
		{
			AddressService = new AddressService();
			QuantityItem = new QuantityItem();
		}

		protected override string[] KeyColumns { get { return new string[] { "AddressService", "QuantityItem" }; } }

		public IAddressService AddressService { get; internal set; }
		public IQuantityItem QuantityItem { get; private set; }
		/// <summary>
		/// This value is checked against the item's minimum and maximum on save, where a maximum of
		/// 0 means there is no maximum.
		/// </summary>
		public int QuantityAtAddress { get; set; }
	}

	[Serializable]
	public class AddressQuantityItemCollection : ComponentCollection<IAddressQuantityItem>, IAddressQuantityItemCollection
	{
		public AddressQuantityItemCollection() : base("Welririx.Billing.AddressQuantityItem") { }
	}
}
