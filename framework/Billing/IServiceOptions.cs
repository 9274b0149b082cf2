using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Billing
{
	/// <summary>
	/// A service option (Welririx.Billing.ServiceOptions): a service definition offered in one
	/// district to one account class, with what it is billed by and its defaults.
	/// </summary>
	public interface IServiceOptions : IComponent
	{
		IServiceField ServiceField1 { get; }
		IServiceField ServiceField2 { get; }
		IServiceField ServiceField3 { get; }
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

	/// <summary>A value an address service records for its option (key 1 or less: the option has no such field).</summary>
	public interface IServiceField : IComponent
	{
		int ServiceFieldKey { get; set; }
		string Title { get; set; }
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

	/// <summary>A kind of garbage a garbage service option collects, in the containers its items name.</summary>
	public interface IGarbageField : IComponent
	{
		int GarbageFieldKey { get; set; }
		string Title { get; set; }
		string Description { get; set; }
		string Contents { get; set; }
	}

	/// <summary>The garbage fields of the service option whose key ServiceOptions holds.</summary>
	public interface IGarbageFieldCollection : IEnumerable<IGarbageField>, IComponent
	{
		int ServiceOptions { set; }
		int Count { get; }
		Result Load();
	}

	/// <summary>A container of a garbage field, with the quantities an address may have.</summary>
	public interface IGarbageItem : IComponent
	{
		int GarbageItemKey { get; set; }
		double Capacity { get; set; }
		string CapacityUOM { get; set; }
		int MinimumQuantity { get; set; }
		/// <summary>0: no maximum.</summary>
		int MaximumQuantity { get; set; }
		int DefaultQuantity { get; set; }
	}

	/// <summary>The items of the garbage field whose key GarbageField holds.</summary>
	public interface IGarbageItemCollection : IEnumerable<IGarbageItem>, IComponent
	{
		int GarbageField { set; }
		int Count { get; }
		Result Load();
	}

	/// <summary>A counted part of a quantity service option.</summary>
	public interface IQuantityField : IComponent
	{
		int QuantityFieldKey { get; set; }
		string Title { get; set; }
		string Description { get; set; }
	}

	public interface IQuantityFieldCollection : IEnumerable<IQuantityField>, IComponent
	{
		int ServiceOptions { set; }
		int Count { get; }
		Result Load();
	}

	public interface IQuantityItem : IComponent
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

	public interface IQuantityItemCollection : IEnumerable<IQuantityItem>, IComponent
	{
		int QuantityField { set; }
		int Count { get; }
		Result Load();
	}
}
