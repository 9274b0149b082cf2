using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Security;
using Welririx.Resources;

namespace Welririx.Property
{
	/// <summary>
	/// An address: one row of the Address table, which has the columns of every locale; the
	/// class of the configured locale (USAddress …) names the fields its locale uses. Versions of
	/// one address share its AddressID; one of them is current (IsCurrent), and LoadByID with
	/// Version 0 loads that one. With ProcessCollectionsRecursively, LoadByKey loads the
	/// relationships, contact links and parcel links, and Add inserts them.
	/// </summary>
	[Serializable]
	public abstract class Address : Component, IAddress, ITypedAddress
	{
		private IContactIdentity m_managementGroup = new ContactIdentity();
		private readonly AddressRelationshipCollection m_sources;
		private readonly AddressRelationshipCollection m_destinations;
		private readonly ComponentCollection<IAddressContactLink> m_contactLinks;
		private readonly ComponentCollection<IAddressParcelLink> m_parcelLinks;
		private readonly ComponentCollection<IComponent> m_assetAddresses;
		private readonly ComponentCollection<IAddressLien> m_liens;

		protected Address()
		{
			AddressKey = 1;
			StreetNumber = StreetName = StreetSubDesignation = City = State = ZIP = Province = PostalCode = "";
			Flat = HouseNumber = Suburb = HouseName = SubUnitHouseName = Locality = Locality2 = Town = County = PostCode = "";
			CityName = SubArea = SubArea_Building_Block = LastNameFirstNameTitle = Street2Name = Street3Name = "";
			Street2Type = Street2Suffix = Street2PreDirection = Street2PostDirection = "";
			Street3Type = Street3Suffix = Street3PreDirection = Street3PostDirection = "";
			Type = AddressType.Street;
			PreDirection = new CodeValue("PreDirection");
			Suffix = new CodeValue("Suffix");
			PostDirection = new CodeValue("PostDirection");
			StreetSuffix = new CodeValue("StreetSuffix");
			StreetType = new CodeValue("StreetType");
			m_sources = new AddressRelationshipCollection(this, "Destination");
			m_destinations = new AddressRelationshipCollection(this, "Source");
			m_contactLinks = new ComponentCollection<IAddressContactLink>(this, "Welririx.Property.AddressContactLink", "Address");
			m_parcelLinks = new ComponentCollection<IAddressParcelLink>(this, "Welririx.Property.AddressParcelLink", "Address");
			m_assetAddresses = new ComponentCollection<IComponent>(this, "Welririx.AssetManagement.AssetAddress", "Address");
			m_liens = new ComponentCollection<IAddressLien>(this, "Welririx.Property.AddressLien", "Address");
		}

		protected override string Table { get { return "Address"; } }

		/// <summary>The fields of the locale, in the order AsString writes them.</summary>
		protected abstract string[] Fields { get; }

		internal string[] FieldNames { get { return Fields; } }

		/// <summary>The fields that tell addresses on one street apart (house number, flat …).</summary>
		protected abstract string[] NumberFields { get; }

		public override string MonikerName { get { return ComponentFactory.AddressMoniker; } }

		public int AddressKey { get; set; }
		public int AddressID { get; set; }
		public int Version { get; set; }
		public bool IsCurrent { get; private set; }
		public DateTime EffectiveDate { get; set; }
		public DateTime ExpireDate { get; set; }
		public AddressType Type { get; set; }
		public bool AllowDuplicateServices { get; set; }
		public bool ProcessCollectionsRecursively { get; set; }

		public IContactIdentity ManagementGroup
		{
			get { return m_managementGroup; }
			set { m_managementGroup = value ?? new ContactIdentity(); }
		}

		public bool IsEffective { get { return EffectiveDate <= ServerApplication.GetDateNow(); } }

		public string StreetNumber { get; set; }
		public CodeValue PreDirection { get; private set; }
		public string StreetName { get; set; }
		public CodeValue Suffix { get; private set; }
		public CodeValue PostDirection { get; private set; }
		public string StreetSubDesignation { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string ZIP { get; set; }
		public string Province { get; set; }
		public string PostalCode { get; set; }
		public CodeValue StreetSuffix { get; private set; }
		public string Flat { get; set; }
		public string HouseNumber { get; set; }
		public CodeValue StreetType { get; private set; }
		public string Suburb { get; set; }
		public string HouseName { get; set; }
		public string SubUnitHouseName { get; set; }
		public string Locality { get; set; }
		public string Locality2 { get; set; }
		public string Town { get; set; }
		public string County { get; set; }
		public string PostCode { get; set; }
		public string CityName { get; set; }
		public string SubArea { get; set; }
		public string SubArea_Building_Block { get; set; }
		public string LastNameFirstNameTitle { get; set; }
		public string Street2Name { get; set; }
		public string Street3Name { get; set; }
		public string Street2Type { get; set; }
		public string Street2Suffix { get; set; }
		public string Street2PreDirection { get; set; }
		public string Street2PostDirection { get; set; }
		public string Street3Type { get; set; }
		public string Street3Suffix { get; set; }
		public string Street3PreDirection { get; set; }
		public string Street3PostDirection { get; set; }

		/// <summary>The relationships to the sources of this address: those whose destination it is.</summary>
		public IAddressRelationshipCollection RelationshipSources { get { return m_sources; } }

		/// <summary>The relationships to the destinations of this address: those whose source it is (where the screens add new ones).</summary>
		public IAddressRelationshipCollection RelationshipDestinations { get { return m_destinations; } }

		public IEnumerable Relationships
		{
			get
			{
				List<IAddressRelationship> all = new List<IAddressRelationship>(m_sources);
				all.AddRange(m_destinations);
				return all;
			}
		}

		public ComponentCollection<IAddressContactLink> AddressContactLinks { get { return m_contactLinks; } }

		public ComponentCollection<IAddressParcelLink> AddressParcelLinks { get { return m_parcelLinks; } }

		public ComponentCollection<IComponent> AssetAddresses { get { return m_assetAddresses; } }

		/// <summary>The liens filed against the address (the viewer's liens tab).</summary>
		public ComponentCollection<IAddressLien> AddressLiens { get { return m_liens; } }

		public override Result LoadByKey()
		{
			return WithCollections(base.LoadByKey());
		}

		/// <summary>Loads the version Version of this address (AddressID); version 0 is the current one.</summary>
		public override Result LoadByID()
		{
			if (AddressID < 2)
				return LoadByKey();
			return WithCollections(LoadWhere("AddressID = @p0 AND (Version = @p1 OR @p1 = 0 AND IsCurrent = @p2)", AddressID, Version, true));
		}

		/// <summary>Inserts a new address (version 1, current) and, with ProcessCollectionsRecursively, its collections.</summary>
		public override Result Add()
		{
			return InTransaction(delegate
			{
				AddressID = 0;
				Version = 1;
				IsCurrent = true;
				if (EffectiveDate == DateTime.MinValue)
					EffectiveDate = ServerApplication.GetDateNow();
				Result result = Insert();
				if (result.IsSuccess)
				{
					AddressID = AddressKey;
					result += Update();
				}
				if (result.IsSuccess && ProcessCollectionsRecursively)
					result += AddCollections();
				return result;
			});
		}

		public override Result Clear()
		{
			Result result = base.Clear();
			m_sources.Clear();
			m_destinations.Clear();
			m_contactLinks.Clear();
			m_parcelLinks.Clear();
			m_assetAddresses.Clear();
			return result;
		}

		/// <summary>Retires this version (not current, expired now) and inserts a copy as the new current version.</summary>
		public Result CreateNewVersion(out IAddress newAddress)
		{
			Address next = (Address)CreateEmpty();
			newAddress = next;
			return InTransaction(delegate
			{
				DataTable versions;
				Result result = Provider.Query("SELECT MAX(Version) FROM Address WHERE AddressID = @p0", new object[] { AddressID }, out versions);
				if (result.HasFailed)
					return result;
				next.CopyFrom(this, true, false, ProcessCollectionsRecursively, false);
				next.AddressID = AddressID;
				next.Version = versions.Rows[0][0].CastToInt() + 1;
				next.IsCurrent = true;
				next.EffectiveDate = ServerApplication.GetDateNow();
				next.ProcessCollectionsRecursively = ProcessCollectionsRecursively;
				IsCurrent = false;
				ExpireDate = ServerApplication.GetDateNow();
				result += Update();
				result += next.Insert();
				if (result.IsSuccess && ProcessCollectionsRecursively)
					result += next.AddCollections();
				return result;
			});
		}

		/// <summary>Makes this version the current one; the version current until now is retired.</summary>
		public Result SetToCurrent()
		{
			return InTransaction(delegate
			{
				int rows;
				long key;
				Result result = Provider.Execute("UPDATE Address SET IsCurrent = @p0, ExpireDate = @p1 WHERE AddressID = @p2 AND IsCurrent = @p3 AND AddressKey <> @p4",
					new object[] { false, ServerApplication.GetDateNow(), AddressID, true, AddressKey }, out rows, out key);
				IsCurrent = true;
				ExpireDate = DateTime.MinValue;
				return result + Update();
			});
		}

		public Result CopyFrom(IAddress source)
		{
			return CopyFrom(source, true, true, false, true);
		}

		/// <summary>Copies the chosen parts: the fields, the keys (AddressKey, AddressID), copies of the collections' items, the version data.</summary>
		public Result CopyFrom(IAddress source, bool copyFields, bool copyKeys, bool copyCollections, bool copyVersion)
		{
			Address from = (Address)source;
			int key = AddressKey, id = AddressID, version = Version;
			bool current = IsCurrent;
			DateTime effective = EffectiveDate, expire = ExpireDate;
			if (copyFields)
				CopyValues(from);
			AddressKey = copyKeys ? from.AddressKey : key;
			AddressID = copyKeys ? from.AddressID : id;
			Version = copyVersion ? from.Version : version;
			IsCurrent = copyVersion ? from.IsCurrent : current;
			EffectiveDate = copyVersion ? from.EffectiveDate : effective;
			ExpireDate = copyVersion ? from.ExpireDate : expire;
			if (copyCollections)
			{
				from.m_sources.CopyTo(m_sources, this);
				from.m_destinations.CopyTo(m_destinations, this);
				from.m_contactLinks.CopyTo(m_contactLinks, this);
				from.m_parcelLinks.CopyTo(m_parcelLinks, this);
			}
			return Result.Success;
		}

		/// <summary>A new, unsaved address with this one's fields.</summary>
		public Result Clone(out IAddress copy)
		{
			Address clone = (Address)CreateEmpty();
			clone.CopyFrom(this, true, false, false, false);
			clone.ProcessCollectionsRecursively = ProcessCollectionsRecursively;
			copy = clone;
			return Result.Success;
		}

		/// <summary>Value equality: every column holds the same value.</summary>
		public override bool Equals(object obj)
		{
			Address other = obj as Address;
			return other != null && Same(Snapshot(), other.Snapshot());
		}

		public override int GetHashCode() { return AddressKey; }

		public Result IsPopulated(ref bool populated)
		{
			populated = false;
			foreach (string field in Fields)
				populated |= FieldText(field).Length > 0;
			return Result.Success;
		}

		/// <summary>The filled fields of the locale on one line; an address known only by its key is loaded first.</summary>
		public Result AsString(out string text)
		{
			if (!IsLoaded && AddressKey > 1)
				LoadByKey();
			List<string> parts = new List<string>();
			foreach (string field in Fields)
				if (FieldText(field).Length > 0)
					parts.Add(FieldText(field));
			text = string.Join(" ", parts.ToArray());
			return Result.Success;
		}

		/// <summary>Each of street names 1 to 3 that is filled and missing from the StreetName table comes back; known ones come back empty.</summary>
		public Result CheckStreetNames(ref string badStreet1, ref string badStreet2, ref string badStreet3)
		{
			Result result = Result.Success;
			badStreet1 = UnknownStreet(StreetName, ref result);
			badStreet2 = UnknownStreet(Street2Name, ref result);
			badStreet3 = UnknownStreet(Street3Name, ref result);
			return result;
		}

		/// <summary>The single current address whose fields match the filled ones; "no data found" unless exactly one does.</summary>
		public Result LoadByPopulatedFields()
		{
			DBOperativeCollection select = new DBOperativeCollection();
			DBOperativeCollection where = new DBOperativeCollection();
			GetSearchParams(select, where, true);
			if (where.Count == 0)
				return Result.NoDataFound;
			where.Add(new IDOperativeByCommonID("Property", "Address.IsCurrent", ComparisonOperator.Equal, true));
			SqlBuilder query = new SqlBuilder(Provider);
			query.SetAllSelectColumns(select);
			query.SetAllWhereOperatives(where);
			DataSetPager pager = null;
			Result result = query.ExecuteSql(ref pager);
			if (result.HasFailed || pager.Tables[0].Rows.Count != 1)
				return result.HasFailed ? result : Result.NoDataFound;
			AddressKey = pager.Tables[0].Rows[0][0].CastToInt();
			return LoadByKey();
		}

		/// <summary>
		/// Puts the key (and unless keysOnly the locale's fields) into select, one Like condition per
		/// filled field into where, and the street into order; each named prefix.Field in the family.
		/// With streetOnly the number fields ask for nothing, so the addresses on the street match.
		/// </summary>
		public Result GetSearchParams(string productFamily, string prefix, DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection order, bool keysOnly, bool streetOnly)
		{
			if (select != null)
			{
				select.Add(new IDOperativeByCommonID(productFamily, prefix + ".AddressKey"));
				if (!keysOnly)
					foreach (string field in Fields)
						select.Add(new IDOperativeByCommonID(productFamily, prefix + "." + field));
			}
			if (where != null)
				foreach (string field in Fields)
					if (FieldText(field).Length > 0 && !(streetOnly && Array.IndexOf(NumberFields, field) >= 0))
						where.Add(new IDOperativeByCommonID(productFamily, prefix + "." + field, ComparisonOperator.Like, FieldText(field)));
			if (order != null && !keysOnly)
				order.Add(new IDOperativeByCommonID(productFamily, prefix + "." + (Array.IndexOf(Fields, "StreetName") >= 0 ? "StreetName" : Fields[0])));
			return Result.Success;
		}

		public Result GetSearchParams(string productFamily, string prefix, DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection order, bool keysOnly, bool streetOnly, bool unused)
		{
			return GetSearchParams(productFamily, prefix, select, where, order, keysOnly, streetOnly);
		}

		public Result GetSearchParams(DBOperativeCollection select, DBOperativeCollection where, bool keysOnly)
		{
			return GetSearchParams("Property", "Address", select, where, null, keysOnly, false);
		}

		public Result BeginTransaction(string name) { return BeginTransaction(); }

		public Result CommitTransaction(string name) { return CommitTransaction(); }

		public Result RollBackTransaction(string name) { return RollBackTransaction(); }

		/// <summary>Creates the page-extension component the moniker names.</summary>
		public Result GetEnhancementComponent(string parentProperty, string childProperty, string childMoniker, ref IComponent child, SystemUser user)
		{
			child = ComponentFactory.Create(childMoniker);
			return child == null ? Result.NoDataFound : Result.Success;
		}

		/// <summary>Type is stored as a letter: A street, B block, I intersection, R range, blank unknown.</summary>
		protected override object GetValue(string column)
		{
			return column == "Type" ? " ABIR".Substring((int)Type, 1) : base.GetValue(column);
		}

		protected override void SetValue(string column, object value)
		{
			if (column == "Type")
				Type = (AddressType)Math.Max(0, " ABIR".IndexOf(value as string ?? " "));
			else
				base.SetValue(column, value);
		}

		private Result WithCollections(Result result)
		{
			if (result.IsSuccess && !result.IsNoDataFound && ProcessCollectionsRecursively)
				result += m_sources.Load() + m_destinations.Load() + m_contactLinks.Load() + m_parcelLinks.Load();
			return result;
		}

		private Result AddCollections()
		{
			return m_sources.AddAll(this) + m_destinations.AddAll(this) + m_contactLinks.AddAll(this) + m_parcelLinks.AddAll(this);
		}

		private string FieldText(string field)
		{
			string text = GetValue(field) as string;
			return text == null ? "" : text.Trim();
		}

		private string UnknownStreet(string name, ref Result result)
		{
			if (name.Trim().Length == 0)
				return "";
			DataTable rows;
			result += Provider.Query("SELECT Name FROM StreetName WHERE Name = @p0", new object[] { name.Trim() }, out rows);
			return rows.Rows.Count == 0 ? name : "";
		}
	}

	[Serializable]
	public class USAddress : Address, IUSAddress
	{
		protected override string[] Fields
		{
			get { return new string[] { "StreetNumber", "PreDirection", "StreetName", "Suffix", "PostDirection", "StreetSubDesignation", "City", "State", "ZIP", "Street2Name", "Street3Name" }; }
		}

		protected override string[] NumberFields { get { return new string[] { "StreetNumber", "StreetSubDesignation" }; } }
	}

	[Serializable]
	public class CAAddress : Address, ICAAddress
	{
		protected override string[] Fields
		{
			get { return new string[] { "StreetNumber", "PreDirection", "StreetName", "StreetSuffix", "PostDirection", "StreetSubDesignation", "City", "Province", "PostalCode", "Street2Name", "Street3Name" }; }
		}

		protected override string[] NumberFields { get { return new string[] { "StreetNumber", "StreetSubDesignation" }; } }
	}

	/// <summary>An Australian address; the AU simple-entry applet also reads it as an IUSAddress.</summary>
	[Serializable]
	public class AUAddress : Address, IAUAddress, IUSAddress
	{
		protected override string[] Fields
		{
			get { return new string[] { "Flat", "HouseNumber", "StreetName", "StreetType", "Suburb", "State", "PostalCode", "Street2Name", "Street3Name" }; }
		}

		protected override string[] NumberFields { get { return new string[] { "Flat", "HouseNumber" }; } }
	}

	[Serializable]
	public class NZAddress : Address, INZAddress
	{
		protected override string[] Fields
		{
			get { return new string[] { "Flat", "HouseNumber", "StreetName", "StreetType", "Suburb", "State", "PostalCode", "Street2Name", "Street3Name" }; }
		}

		protected override string[] NumberFields { get { return new string[] { "Flat", "HouseNumber" }; } }
	}

	[Serializable]
	public class GBAddress : Address, IGBAddress
	{
		protected override string[] Fields
		{
			get { return new string[] { "SubUnitHouseName", "HouseName", "HouseNumber", "StreetName", "Street2Name", "Street3Name", "Locality", "Locality2", "Town", "County", "PostCode" }; }
		}

		protected override string[] NumberFields { get { return new string[] { "SubUnitHouseName", "HouseName", "HouseNumber" }; } }
	}

	/// <summary>A Japanese address: its State is a prefecture code, kept in the State column.</summary>
	[Serializable]
	public class JPAddress : Address, IJPAddress
	{
		public JPAddress() { State = new CodeValue("State"); }

		public new CodeValue State { get; private set; }

		protected override string[] Fields
		{
			get { return new string[] { "PostalCode", "State", "CityName", "SubArea", "SubArea_Building_Block", "LastNameFirstNameTitle" }; }
		}

		protected override string[] NumberFields { get { return new string[] { "SubArea_Building_Block", "LastNameFirstNameTitle" }; } }
	}
}
