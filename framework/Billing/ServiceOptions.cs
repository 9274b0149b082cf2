/*
 * Holds the service catalogue: definitions, the options that offer them, the values an address
 * service records for an option, and an option's garbage and quantity fields and items. Each
 * object is a Component row whose key 1 marks an unsaved object. ServiceOptionsCollection selects
 * by service name, district and class. The other four collections first load their parent by key,
 * return that result if it failed, then fill themselves with the parent's rows keyed above 1,
 * handing each row the parent already loaded.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Billing
{
	/// <summary>A service (its name, Service, unique whatever the case) and whether it is an address or an account service.</summary>
	[Serializable]
	public class ServiceDefinition : Component
	{
		public ServiceDefinition()
		{
			// The base only looks up a reference keyed above 1 when its owner loads, so a
			// definition keyed 1 is never read; the queries here also skip rows keyed 1 or less.
			ServiceDefinitionKey = 1;
			Service = "";
		}

		public int ServiceDefinitionKey { get; set; }
		public string Service { get; set; }
		public ServiceDefinitionCategory ServiceCategory { get; set; }
	}

	[Serializable]
	public class ServiceOptions : Component, IServiceOptions
	{
		public ServiceOptions()
		{
			ServiceOptionsKey = 1;
			// Component-valued properties must start with an instance: a loaded row's reference is
			// built from the current instance's CreateEmpty plus the stored key, and with null the
			// base would try to convert the raw key into the property type, which fails.
			ServiceDefinition = new ServiceDefinition();
			// Each code value is bound to its code table here; loading the option sets only the
			// code, so Description stays blank until the code value is loaded itself.
			ServiceDistrict = new CodeValue("ServiceDistrict");
			Class = new CodeValue("AccountClass");
			ServiceClass1 = new CodeValue("ServiceClass1");
			ServiceClass2 = new CodeValue("ServiceClass2");
			AssetType = (ServiceDefinitionAssetType)1;
			ServiceField1 = new ServiceField();
			ServiceField2 = new ServiceField();
			ServiceField3 = new ServiceField();
		}

		public int ServiceOptionsKey { get; set; }
		public ServiceDefinition ServiceDefinition { get; private set; }
		public CodeValue ServiceDistrict { get; private set; }
		/// <summary>The account class the option is offered to (code table AccountClass).</summary>
		public CodeValue Class { get; private set; }
		public ServiceDefinitionType ServiceType { get; set; }
		public ServiceAvailability Availability { get; set; }
		public ServiceDefinitionAssetType AssetType { get; set; }
		public CodeValue ServiceClass1 { get; private set; }
		public CodeValue ServiceClass2 { get; private set; }
		public bool IsForBuilders { get; set; }
		public bool IsForOwners { get; set; }
		public bool IsForTenants { get; set; }
		public double ConsumptionPercentage { get; set; }
		public bool IsBillImperviousAreaOnly { get; set; }
		public bool IsFixedChargeInAdvance { get; set; }
		public IServiceField ServiceField1 { get; private set; }
		public IServiceField ServiceField2 { get; private set; }
		public IServiceField ServiceField3 { get; private set; }

		/// <summary>Takes the other option's values, its key included (so this becomes that option); the definition and fields are shared.</summary>
		public Result CopyFrom(IServiceOptions source)
		{
			// The cast requires a Component source. Only properties with a column in the
			// ServiceOptions table are copied, and listing those columns queries the provider; the
			// class codes arrive as new code values holding just the code.
			CopyValues((Component)source);
			return Result.Success;
		}
	}

	/// <summary>The options of a service (by name, whatever the case), district and account class; a blank code is " ".</summary>
	[Serializable]
	public class ServiceOptionsCollection : ComponentCollection<IServiceOptions>, IServiceOptionsCollection
	{
		public ServiceOptionsCollection() : base("Welririx.Billing.ServiceOptions") { }

		public Result LoadServices(string service, string districtCode, string classCode)
		{
			// The service name is trimmed (null becomes empty) and compared case-insensitively by
			// COLLATE NOCASE; district and class go through Code so a blank one matches the null
			// record's code.
			return ComponentQuery.Fill(this, "Welririx.Billing.ServiceOptions",
				"SELECT o.* FROM ServiceOptions o JOIN ServiceDefinition d ON d.ServiceDefinitionKey = o.ServiceDefinition"
				+ " WHERE o.ServiceOptionsKey > 1 AND d.Service = @p0 COLLATE NOCASE AND o.ServiceDistrict = @p1 AND o.Class = @p2 ORDER BY o.ServiceOptionsKey",
				(service ?? "").Trim(), Code(districtCode), Code(classCode));
		}

		internal static string Code(string code)
		{
			// Code(null) and Code("   ") give " ", the null record's code; Code(" R1 ") gives
			// "R1".
			return code == null || code.Trim().Length == 0 ? " " : code.Trim();
		}
	}

	[Serializable]
	public class ServiceField : Component, IServiceField
	{
		public ServiceField()
		{
			ServiceFieldKey = 1;
			Title = "";
		}

		public int ServiceFieldKey { get; set; }
		public string Title { get; set; }
		public double DefaultValue { get; set; }
		public bool IsValidateValue { get; set; }
	}

	[Serializable]
	public class ServiceFieldValue : Component, IServiceFieldValue
	{
		public ServiceFieldValue()
		{
			ServiceFieldValueKey = 1;
			// When a value row loads on its own, the field is looked up by its stored key if that
			// exceeds 1.
			ServiceField = new ServiceField();
		}

		public int ServiceFieldValueKey { get; set; }
		public IServiceField ServiceField { get; private set; }
		public double Value { get; set; }
	}

	[Serializable]
	public class ServiceFieldValueCollection : ComponentCollection<IServiceFieldValue>, IServiceFieldValueCollection, IReadOnlyComponent
	{
		public ServiceFieldValueCollection() : base("Welririx.Billing.ServiceFieldValue") { }

		public int ServiceField { get; set; }

		/// <summary>The allowed values of the field, smallest first.</summary>
		public new Result Load()
		{
			// The parent is loaded first and a failed result is returned as is. Being declared
			// new, this Load is reached through the interface or this class, not through a
			// ComponentCollection reference.
			ServiceField field = new ServiceField { ServiceFieldKey = ServiceField };
			Result result = field.LoadByKey();
			// The loaded field is passed as the known component for the ServiceField column, as
			// Component.Fill takes it, so each value gets this instance instead of a lookup per
			// row.
			return result.HasFailed ? result : ComponentQuery.Fill(this, "Welririx.Billing.ServiceFieldValue",
				"SELECT * FROM ServiceFieldValue WHERE ServiceField = @p0 AND ServiceFieldValueKey > 1 ORDER BY Value",
				new object[] { ServiceField }, "ServiceField", field);
		}
	}

	[Serializable]
	public class GarbageField : Component, IGarbageField
	{
		public GarbageField()
		{
			GarbageFieldKey = 1;
			ServiceOptions = new ServiceOptions();
			Title = Description = Contents = "";
		}

		public int GarbageFieldKey { get; set; }
		public IServiceOptions ServiceOptions { get; private set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Contents { get; set; }
	}

	[Serializable]
	public class GarbageFieldCollection : ComponentCollection<IGarbageField>, IGarbageFieldCollection, IReadOnlyComponent
	{
		public GarbageFieldCollection() : base("Welririx.Billing.GarbageField") { }

		public int ServiceOptions { get; set; }

		public new Result Load()
		{
			// Loading the option also loads its definition and each service field keyed above 1,
			// so this call may read up to five rows (1 option, 1 definition, 3 fields) before the
			// query.
			ServiceOptions options = new ServiceOptions { ServiceOptionsKey = ServiceOptions };
			Result result = options.LoadByKey();
			return result.HasFailed ? result : ComponentQuery.Fill(this, "Welririx.Billing.GarbageField",
				"SELECT * FROM GarbageField WHERE ServiceOptions = @p0 AND GarbageFieldKey > 1 ORDER BY GarbageFieldKey",
				new object[] { ServiceOptions }, "ServiceOptions", options);
		}
	}

	[Serializable]
	public class GarbageItem : Component, IGarbageItem
	{
		public GarbageItem()
		{
			GarbageItemKey = 1;
			GarbageField = new GarbageField();
			CapacityUOM = "";
		}

		public int GarbageItemKey { get; set; }
		public IGarbageField GarbageField { get; private set; }
		public double Capacity { get; set; }
		public string CapacityUOM { get; set; }
		public int MinimumQuantity { get; set; }
		public int MaximumQuantity { get; set; }
		public int DefaultQuantity { get; set; }
	}

	[Serializable]
	public class GarbageItemCollection : ComponentCollection<IGarbageItem>, IGarbageItemCollection, IReadOnlyComponent
	{
		public GarbageItemCollection() : base("Welririx.Billing.GarbageItem") { }

		public int GarbageField { get; set; }

		public new Result Load()
		{
			// The garbage field loads its option in turn, which loads the option's definition and
			// service fields, so this call may read up to six rows.
			GarbageField field = new GarbageField { GarbageFieldKey = GarbageField };
			Result result = field.LoadByKey();
			return result.HasFailed ? result : ComponentQuery.Fill(this, "Welririx.Billing.GarbageItem",
				"SELECT * FROM GarbageItem WHERE GarbageField = @p0 AND GarbageItemKey > 1 ORDER BY GarbageItemKey",
				new object[] { GarbageField }, "GarbageField", field);
		}
	}

	[Serializable]
	public class QuantityField : Component, IQuantityField
	{
		public QuantityField()
		{
			QuantityFieldKey = 1;
			ServiceOptions = new ServiceOptions();
			Title = Description = "";
		}

		public int QuantityFieldKey { get; set; }
		public IServiceOptions ServiceOptions { get; private set; }
		public string Title { get; set; }
		public string Description { get; set; }
	}

	[Serializable]
	public class QuantityFieldCollection : ComponentCollection<IQuantityField>, IQuantityFieldCollection, IReadOnlyComponent
	{
		public QuantityFieldCollection() : base("Welririx.Billing.QuantityField") { }

		public int ServiceOptions { get; set; }

		public new Result Load()
		{
			// Same pattern as GarbageFieldCollection.Load, for the option's quantity fields.
			ServiceOptions options = new ServiceOptions { ServiceOptionsKey = ServiceOptions };
			Result result = options.LoadByKey();
			return result.HasFailed ? result : ComponentQuery.Fill(this, "Welririx.Billing.QuantityField",
				"SELECT * FROM QuantityField WHERE ServiceOptions = @p0 AND QuantityFieldKey > 1 ORDER BY QuantityFieldKey",
				new object[] { ServiceOptions }, "ServiceOptions", options);
		}
	}

	[Serializable]
	public class QuantityItem : Component, IQuantityItem
	{
		public QuantityItem()
		{
			QuantityItemKey = 1;
			QuantityField = new QuantityField();
			Title = Description = "";
		}

		public int QuantityItemKey { get; set; }
		public IQuantityField QuantityField { get; private set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public int MinumumQuantity { get; set; }
		public int MaximumQuantity { get; set; }
		public int DefaultQuantity { get; set; }
	}

	[Serializable]
	public class QuantityItemCollection : ComponentCollection<IQuantityItem>, IQuantityItemCollection, IReadOnlyComponent
	{
		public QuantityItemCollection() : base("Welririx.Billing.QuantityItem") { }

		public int QuantityField { get; set; }

		public new Result Load()
		{
			// The quantity field loads its option in turn, so up to six rows may be read here too
			// before the items are queried.
			QuantityField field = new QuantityField { QuantityFieldKey = QuantityField };
			Result result = field.LoadByKey();
			return result.HasFailed ? result : ComponentQuery.Fill(this, "Welririx.Billing.QuantityItem",
				"SELECT * FROM QuantityItem WHERE QuantityField = @p0 AND QuantityItemKey > 1 ORDER BY QuantityItemKey",
				new object[] { QuantityField }, "QuantityField", field);
		}
	}
}
