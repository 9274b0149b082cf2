using System;
using System.Collections;

namespace Welririx.Core.Data
{
	/// <summary>How a condition compares its column with its value; the aliases mean the same.</summary>
	public enum ComparisonOperator
	{
		Equal,
		Equals = Equal,
		EqualsTo = Equal,
		Like,
		CONTAINS,
		IsNull,
		GreaterThanOrEqual,
		GreaterEqual = GreaterThanOrEqual
	}

	/// <summary>How conditions are joined; Begin joins as And.</summary>
	public enum Concatinator
	{
		Begin,
		And,
		AND = And,
		Or,
		OR = Or
	}

	/// <summary>The product family a qualified id belongs to.</summary>
	[Serializable]
	public struct ProductFamilyAndTable
	{
		public string sProductFamily;
	}

	/// <summary>
	/// A column named by its qualified id ("Address.StreetName", "Address.AddressParcelLinks.Parcel.Lot"):
	/// a select or order column, or with an operator and a value a condition.
	/// </summary>
	[Serializable]
	public class IDOperativeByCommonID
	{
		public IDOperativeByCommonID(string productFamily, string qualifiedCommonID)
			: this(productFamily, qualifiedCommonID, ComparisonOperator.Equal, null) { }

		public IDOperativeByCommonID(string productFamily, string qualifiedCommonID, ComparisonOperator op, object value)
		{
			ProductFamilyAndTable family;
			family.sProductFamily = productFamily;
			ProductFamilyAndTableArray = new ProductFamilyAndTable[] { family };
			QualifiedCommonID = qualifiedCommonID;
			Operator = op;
			Value = value;
		}

		public ProductFamilyAndTable[] ProductFamilyAndTableArray { get; private set; }
		public string QualifiedCommonID { get; private set; }
		public ComparisonOperator Operator { get; private set; }
		public object Value { get; private set; }
	}

	/// <summary>A parenthesised group: its items joined by Inner, the group joined to what precedes it by Outer.</summary>
	[Serializable]
	public class IDOpNestCollection
	{
		public IDOpNestCollection(DBOperativeCollection items, Concatinator inner, Concatinator outer)
		{
			Items = items;
			Inner = inner;
			Outer = outer;
		}

		public DBOperativeCollection Items { get; private set; }
		public Concatinator Inner { get; private set; }
		public Concatinator Outer { get; private set; }
	}

	/// <summary>A select, where or order list of columns and groups.</summary>
	[Serializable]
	public class DBOperativeCollection : IEnumerable
	{
		private readonly ArrayList m_items = new ArrayList();

		public int Count { get { return m_items.Count; } }

		public void Add(IDOperativeByCommonID operative) { m_items.Add(operative); }

		public void Add(IDOpNestCollection group) { m_items.Add(group); }

		public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
	}
}
