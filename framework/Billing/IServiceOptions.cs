using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Billing
{
	/// <summary>The service fields of an option, as the base interface casts reach them.</summary>
	public interface IServiceOptionsBase
	{
		IServiceField ServiceField1 { get; }
		IServiceField ServiceField2 { get; }
		IServiceField ServiceField3 { get; }
	}

	/// <summary>
	/// A service option (Welririx.Billing.ServiceOptions): a service definition offered in one
	/// district to one account class, with what it is billed by and its defaults.
	/// </summary>
	public interface IServiceOptions : IServiceOptionsBase, IComponent
	{
		int ServiceOptionsKey { get; set; }
		ServiceDefinition ServiceDefinition { get; }
		CodeValue ServiceDistrict { get; }
		CodeValue Class { get; }
		ServiceDefinitionType ServiceType { get; set; }
		ServiceAvailability Availability { get; set; }
		ServiceDefinitionAssetType AssetType { get; set; }
		CodeValue ServiceClass1 { get; }
		CodeValue ServiceClass2 { get; }
		bool IsForBuilders { get; set; }
		bool IsForOwners { get; set; }
		bool IsForTenants { get; set; }
		double ConsumptionPercentage { get; set; }
		bool IsBillImperviousAreaOnly { get; set; }
		bool IsFixedChargeInAdvance { get; set; }
		Result CopyFrom(IServiceOptions source);
	}

	/// <summary>The options of a service definition, district and account class.</summary>
	public interface IServiceOptionsCollection : IEnumerable<IServiceOptions>, IComponent
	{
		int Count { get; }
		IServiceOptions this[int index] { get; }
		Result LoadServices(string service, string districtCode, string classCode);
	}

	public interface IServiceFieldBase
	{
		int ServiceFieldKey { get; set; }
		string Title { get; set; }
	}

	/// <summary>A value an address service records for its option (key 1 or less: the option has no such field).</summary>
	public interface IServiceField : IServiceFieldBase, IComponent
	{
		double DefaultValue { get; set; }
		/// <summary>True when only the field's ServiceFieldValue rows are allowed.</summary>
		bool IsValidateValue { get; set; }
	}

	public interface IServiceFieldValue : IComponent
	{
		double Value { get; set; }
	}

	/// <summary>The allowed values of the service field whose key ServiceField holds.</summary>
	public interface IServiceFieldValueCollection : IEnumerable<IServiceFieldValue>, IComponent
	{
		int ServiceField { set; }
		int Count { get; }
		Result Load();
	}

	public interface IGarbageFieldBase
	{
		int GarbageFieldKey { get; set; }
		string Title { get; set; }
		string Description { get; set; }
		string Contents { get; set; }
	}

	/// <summary>A kind of garbage a garbage service option collects, in the containers its items name.</summary>
	public interface IGarbageField : IGarbageFieldBase, IComponent
	{
	}

	/// <summary>The garbage fields of the service option whose key ServiceOptions holds.</summary>
	public interface IGarbageFieldCollection : IEnumerable<IGarbageField>, IComponent
	{
		int ServiceOptions { set; }
		int Count { get; }
		Result Load();
	}

	public interface IGarbageItemBase
	{
		int GarbageItemKey { get; set; }
		double Capacity { get; set; }
		string CapacityUOM { get; set; }
		int MinimumQuantity { get; set; }
		/// <summary>0: no maximum.</summary>
		int MaximumQuantity { get; set; }
		int DefaultQuantity { get; set; }
	}

	/// <summary>A container of a garbage field, with the quantities an address may have.</summary>
	public interface IGarbageItem : IGarbageItemBase, IComponent
	{
	}

	public interface IGarbageItemCollectionBase
	{
		int GarbageField { set; }
	}

	/// <summary>The items of the garbage field whose key GarbageField holds.</summary>
	public interface IGarbageItemCollection : IGarbageItemCollectionBase, IEnumerable<IGarbageItem>, IComponent
	{
		int Count { get; }
		Result Load();
	}

	public interface IQuantityFieldBase
	{
		int QuantityFieldKey { get; set; }
		string Title { get; set; }
		string Description { get; set; }
	}

	/// <summary>A counted part of a quantity service option.</summary>
	public interface IQuantityField : IQuantityFieldBase, IComponent
	{
	}

	public interface IQuantityFieldCollection : IEnumerable<IQuantityField>, IComponent
	{
		int ServiceOptions { set; }
		int Count { get; }
		Result Load();
	}

	public interface IQuantityItemBase
	{
		int QuantityItemKey { get; set; }
		string Title { get; set; }
		string Description { get; set; }
		/// <summary>The minimum quantity (the name is spelled as the callers spell it).</summary>
		int MinumumQuantity { get; set; }
		/// <summary>0: no maximum.</summary>
		int MaximumQuantity { get; set; }
		int DefaultQuantity { get; set; }
	}

	public interface IQuantityItem : IQuantityItemBase, IComponent
	{
	}

	public interface IQuantityItemCollectionBase
	{
		int QuantityField { set; }
	}

	public interface IQuantityItemCollection : IQuantityItemCollectionBase, IEnumerable<IQuantityItem>, IComponent
	{
		int Count { get; }
		Result Load();
	}
}
