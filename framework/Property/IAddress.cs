/*
 * Declares the contracts of the address module: a versioned address component, the per-country
 * address shapes built on it, and the contacts, parcels, relationships and liens that hang off an
 * address. The concrete link, parcel, lien and relationship classes implement these interfaces.
 * Those classes create their address ends through ComponentFactory with the address moniker
 * instead of naming a concrete address class, so they hold only IAddress. Each country variant
 * adds its own street and postal fields on top of IAddress.
 */
using System;
using System.Collections;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Security;
using Welririx.Resources;

namespace Welririx.Property
{
	/// <summary>An address (component Welririx.Property.Address): one row of the Address table, in versions.</summary>
	public interface IAddress : IComponent
	{
		int AddressKey { get; set; }
		int Version { get; set; }
		bool IsCurrent { get; }
		bool IsEffective { get; }
		DateTime ExpireDate { get; }
		IContactIdentity ManagementGroup { get; set; }
		bool AllowDuplicateServices { get; set; }
		bool ProcessCollectionsRecursively { get; set; }

		/// <summary>
		/// An AddressRelationshipCollection bound to an address filters on the Source or
		/// Destination column it is given, so one collection lists only one direction of the links.
		/// </summary>
		IAddressRelationshipCollection RelationshipSources { get; }
		IAddressRelationshipCollection RelationshipDestinations { get; }
		IEnumerable Relationships { get; }
		ComponentCollection<IAddressContactLink> AddressContactLinks { get; }
		ComponentCollection<IAddressParcelLink> AddressParcelLinks { get; }
		ComponentCollection<IComponent> AssetAddresses { get; }

		string MonikerName { get; }
		SystemUser UserInfo { get; }

		Result Load();
		Result LoadByPopulatedFields();
		Result CreateNewVersion(out IAddress newAddress);
		Result SetToCurrent();
		Result CopyFrom(IAddress source);
		Result CopyFrom(IAddress source, bool copyFields, bool copyKeys, bool copyCollections, bool copyVersion);
		Result Clone(out IAddress copy);
		Result IsPopulated(ref bool populated);
		Result AsString(out string text);
		Result CheckStreetNames(ref string badStreet1, ref string badStreet2, ref string badStreet3);

		Result GetSearchParams(string productFamily, string prefix, DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection order, bool keysOnly, bool streetOnly);
		Result GetSearchParams(string productFamily, string prefix, DBOperativeCollection select, DBOperativeCollection where, DBOperativeCollection order, bool keysOnly, bool streetOnly, bool unused);
		Result GetSearchParams(DBOperativeCollection select, DBOperativeCollection where, bool keysOnly);

		Result BeginTransaction(string name);
		Result CommitTransaction(string name);
		Result RollBackTransaction(string name);

		Result GetEnhancementComponent(string parentProperty, string childProperty, string childMoniker, ref IComponent child, SystemUser user);
	}

	/// <summary>An address with a type (street, block, intersection, range).</summary>
	public interface ITypedAddress
	{
		/// <summary>
		/// Unknown is 0, so a new field of this enum reads Unknown until it is set; IZAAddress does
		/// not extend this interface and so has no Type.
		/// </summary>
		AddressType Type { get; set; }
	}

	public interface IUSAddress : IAddress, ITypedAddress
	{
		string StreetNumber { get; set; }
		/// <summary>
		/// The direction and suffix parts are get-only CodeValue objects, so callers change their
		/// code in place rather than replacing the object.
		/// </summary>
		CodeValue PreDirection { get; }
		string StreetName { get; set; }
		CodeValue Suffix { get; }
		CodeValue PostDirection { get; }
		string StreetSubDesignation { get; set; }
		string City { get; set; }
		string State { get; set; }
		string ZIP { get; set; }
	}

	public interface ICAAddress : IAddress, ITypedAddress
	{
		string StreetNumber { get; set; }
		CodeValue PreDirection { get; }
		string StreetName { get; set; }
		CodeValue StreetSuffix { get; }
		CodeValue PostDirection { get; }
		string StreetSubDesignation { get; set; }
		string City { get; set; }
		string Province { get; set; }
		string PostalCode { get; set; }
	}

	public interface IAUAddress : IAddress, ITypedAddress
	{
		string Flat { get; set; }
		string HouseNumber { get; set; }
		string StreetName { get; set; }
		CodeValue StreetType { get; }
		string Suburb { get; set; }
		string State { get; set; }
		string PostalCode { get; set; }
	}

	public interface INZAddress : IAddress, ITypedAddress
	{
		string Flat { get; set; }
		string HouseNumber { get; set; }
		string StreetName { get; set; }
		CodeValue StreetType { get; }
		string Suburb { get; set; }
		string State { get; set; }
		string PostalCode { get; set; }
	}

	public interface IGBAddress : IAddress, ITypedAddress
	{
		string HouseName { get; set; }
		string HouseNumber { get; set; }
		string StreetName { get; set; }
		string Street2Name { get; set; }
		string Street3Name { get; set; }
		string SubUnitHouseName { get; set; }
		string Locality { get; set; }
		string Locality2 { get; set; }
		string Town { get; set; }
		string County { get; set; }
		string PostCode { get; set; }
	}

	public interface IJPAddress : IAddress, ITypedAddress
	{
		CodeValue State { get; }
		string CityName { get; set; }
		string SubArea { get; set; }
		string SubArea_Building_Block { get; set; }
		string PostalCode { get; set; }
		string LastNameFirstNameTitle { get; set; }
	}

	/// <summary>A South African address; no locale makes one.</summary>
	public interface IZAAddress : IAddress
	{
	}

	public interface IAddressCollection : IEnumerable
	{
		int Count { get; }
		IAddress this[int index] { get; }
		Result Add(IAddress address);
		void Remove(IAddress address);
		Result Clear();
		Result Load(DBOperativeCollection where);
	}

	/// <summary>A directed link between two addresses, with the role of each end.</summary>
	public interface IAddressRelationship : IComponent
	{
		/// <summary>
		/// AddressRelationship starts with key 1, builds both ends through ComponentFactory and
		/// both roles over the AddressRelationshipType code table, so no reference member is null
		/// on a new object.
		/// </summary>
		int AddressRelationshipKey { get; set; }
		IAddress Source { get; set; }
		IAddress Destination { get; set; }
		IAddressRelationshipType SourceRelationship { get; set; }
		IAddressRelationshipType DestinationRelationship { get; set; }
		DateTime EffectiveDate { get; set; }
		DateTime ExpireDate { get; set; }
		string Comments { get; set; }
	}

	/// <summary>
	/// Implemented by AddressRelationshipType, a CodeValue over the AddressRelationshipType code
	/// table.
	/// </summary>
	public interface IAddressRelationshipType : IComponentCode
	{
	}

	public interface IAddressRelationshipCollection : IEnumerable
	{
		int Count { get; }
		IAddressRelationship this[int index] { get; }
		bool UseParentLineage { get; set; }
		Result Add(IAddressRelationship relationship);
		void Remove(IAddressRelationship relationship);
		Result Clear();
		Result Load();
	}

	public interface IAddressContactLink : IComponent
	{
		/// <summary>
		/// AddressContactLink starts with key 1 and a fresh Contact; owner and occupant are
		/// separate flags, each with its own from and to dates, so one contact can hold both
		/// capacities at once.
		/// </summary>
		int AddressContactLinkKey { get; set; }
		IAddress Address { get; set; }
		Contact Contact { get; set; }
		CodeValue ContactCapacity { get; }
		bool IsOwner { get; set; }
		DateTime OwnerFromDate { get; set; }
		DateTime OwnerToDate { get; set; }
		bool IsOccupant { get; set; }
		DateTime OccupantFromDate { get; set; }
		DateTime OccupantToDate { get; set; }
	}

	/// <summary>
	/// The link has no key property of its own: AddressParcelLink declares Address and Parcel as
	/// its key columns, so one address and parcel pair names exactly one link.
	/// </summary>
	public interface IAddressParcelLink : IComponent
	{
		IAddress Address { get; set; }
		IParcel Parcel { get; set; }
	}

	public interface IParcel : IComponent
	{
		int ParcelKey { get; set; }
		string ParcelID { get; set; }
		/// <summary>
		/// Parcel answers this by ParcelID alone, with ParcelKey &gt; 1 keeping the null record
		/// out; a new Parcel has an empty ParcelID, so it matches only rows whose id is also empty.
		/// </summary>
		Result Load();
	}

	public interface IAddressLien : IComponent
	{
		int LienKey { get; set; }
		string FilingNumber { get; set; }
		CodeValue FilingStatus { get; }
		CodeValue FilingType { get; }
		string FiledLocation { get; set; }
		Employee FiledBy { get; }
		DateTime FiledDateTime { get; set; }
		decimal Amount { get; set; }
		string Grantee { get; set; }
		string Grantor { get; set; }
		CodeValue Resolution { get; }
		Employee ResolvedBy { get; }
		DateTime ResolvedDateTime { get; set; }
		/// <summary>
		/// AddressLien.Update overwrites this with the server's current time on every save, so a
		/// value set here by a caller does not survive an update.
		/// </summary>
		DateTime UpdatedDateTime { get; set; }
		string HoldNumber { get; set; }
		string ServiceAuthorizedBy { get; set; }
		string Comments { get; set; }
		/// <summary>
		/// In AddressLien this only calls Update, so Resolution, ResolvedBy and ResolvedDateTime
		/// must be set on the object before the call; the save also stamps UpdatedDateTime.
		/// </summary>
		Result ResolveLienOutOfBilling();
	}
}
