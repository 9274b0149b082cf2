using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;

namespace Welririx.Billing
{
	/// <summary>
	/// A service option attached to an address (Welririx.Billing.AddressService), with its
	/// positions and, for garbage and quantity options, the quantities at the address. Key 1 or
	/// less: not saved yet.
	/// </summary>
	public interface IAddressService : IComponent
	{
		IAddressGarbageFieldCollection AddressGarbageFields { get; }
		IAddressQuantityFieldCollection AddressQuantityFields { get; }
		int AddressServiceKey { get; set; }
		IAddress Address { get; }
		IServiceOptions ServiceOptions { get; }
		CodeValue ServiceClass1 { get; }
		CodeValue ServiceClass2 { get; }
		string MoveInInstructions { get; set; }
		bool IsForBuilders { get; set; }
		bool IsForOwners { get; set; }
		bool IsForTenants { get; set; }
		double ConsumptionPercentage { get; set; }
		double ImperviousPercentage { get; set; }
		double ServiceField1Value { get; set; }
		double ServiceField2Value { get; set; }
		double ServiceField3Value { get; set; }
		/// <summary>When the service was taken off the address (MinValue: it is active).</summary>
		DateTime RemovedDateTime { get; set; }
		ComponentCollection<IAddressServicePosition> AddressServicePositions { get; }

		Result Load();
		Result CopyFrom(IAddressService source);
		Result ValidateDuplicateServiceExists(int addressKey, int serviceOptionsKey);
		Result ManageAddressAndAccountService(bool addToAccount);
		Result RemoveAddressService();
	}

	/// <summary>The services of an address (Address), or of an address and an option (ServiceOptions).</summary>
	public interface IAddressServiceCollection : IEnumerable<IAddressService>, IComponent
	{
		int Address { set; }
		int ServiceOptions { set; }
		int Count { get; }
		Result Add(IAddressService service);
		Result LoadAddressServices();
		Result GetActiveAddressServices();
	}

	/// <summary>
	/// A position of an address service: the asset position (Position) at an address (which may
	/// differ from the service's) whose consumption the service bills.
	/// </summary>
	public interface IAddressServicePosition : IComponent
	{
		int AddressServicePositionKey { get; set; }
		IAddress Address { get; }
		int Position { get; set; }
		ServiceDefinitionAssetType AssetType { get; set; }
		double ConsumptionPercentage { get; set; }
		bool IsSubtractive { get; set; }
		MeterRegister MeterRegisterToUse { get; set; }
		Result CopyFrom(IAddressServicePosition source);
	}

	/// <summary>A garbage field of an address service: its pickups and the quantity at the address (the sum of its items).</summary>
	public interface IAddressGarbageField : IComponent
	{
		IGarbageField GarbageField { get; }
		IAddressGarbageItemCollection AddressGarbageItems { get; }
		IAddressService AddressService { get; }
		int NumberOfPickups { get; set; }
		int QuantityAtAddress { get; set; }
		Result CopyFrom(IAddressGarbageField source);
	}

	public interface IAddressGarbageFieldCollection : IEnumerable<IAddressGarbageField>, IComponent
	{
		int Count { get; }
		Result Add(IAddressGarbageField field);
	}

	/// <summary>How many containers of a garbage item an address service has.</summary>
	public interface IAddressGarbageItem : IComponent
	{
		IGarbageItem GarbageItem { get; }
		int QuantityAtAddress { get; set; }
		IAddressService AddressService { get; }
	}

	public interface IAddressGarbageItemCollection : IEnumerable<IAddressGarbageItem>, IComponent
	{
		int Count { get; }
		Result Add(IAddressGarbageItem item);
	}

	/// <summary>A quantity field of an address service; its quantity is the sum of its items.</summary>
	public interface IAddressQuantityField : IComponent
	{
		IQuantityField QuantityField { get; }
		IAddressQuantityItemCollection AddressQuantityItems { get; }
		IAddressService AddressService { get; }
		int QuantityAtAddress { get; set; }
		Result CopyFrom(IAddressQuantityField source);
	}

	public interface IAddressQuantityFieldCollection : IEnumerable<IAddressQuantityField>, IComponent
	{
		int Count { get; }
		Result Add(IAddressQuantityField field);
	}

	public interface IAddressQuantityItem : IComponent
	{
		IQuantityItem QuantityItem { get; }
		int QuantityAtAddress { get; set; }
		IAddressService AddressService { get; }
	}

	public interface IAddressQuantityItemCollection : IEnumerable<IAddressQuantityItem>, IComponent
	{
		int Count { get; }
		Result Add(IAddressQuantityItem item);
	}
}
