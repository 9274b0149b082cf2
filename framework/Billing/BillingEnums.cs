namespace Welririx.Billing
{
	/// <summary>
	/// What a service option is measured by or attached to. Each value is the code of its row in
	/// the AssetType table (code 1 is that table's null record), so a value cast to int is an
	/// asset type; the names are shown as text ("WaterMeter" …).
	/// </summary>
	public enum ServiceDefinitionAssetType
	{
		Register = 2,
		Meter = 3,
		MeteredConnection = 4,
		MeteredFieldAssessment = 5,
		InspectableFieldAssessment = 6,
		EstWaterMeter = 7,
		TeaInline = 8,
		WaterMeter = 9,
		SewerMeter = 10,
		StormMeter = 11,
		Quantity = 12,
		GarbageService = 13,
		TimeAndMaterials = 14,
		Collections = 15,
		Note = 16,
		WasteContainer = 17
	}

	/// <summary>How a service is billed (ServiceOptions.ServiceType).</summary>
	public enum ServiceDefinitionType
	{
		Consumption = 1,
		Stormwater = 2,
		QUANTITY = 3
	}

	/// <summary>What a service definition belongs to: an address, or an account (not attachable to an address).</summary>
	public enum ServiceDefinitionCategory
	{
		Address = 1,
		Account = 2
	}

	/// <summary>Whether an address takes a service option; PREVIEW options are checked against the accounts at the address before saving.</summary>
	public enum ServiceAvailability
	{
		Optional = 1,
		Required = 2,
		PREVIEW = 3
	}

	/// <summary>The service fields 1 to 3 of a service option.</summary>
	public enum ServiceFieldIndicator
	{
		ServiceField1 = 1,
		ServiceField2 = 2,
		ServiceField3 = 3
	}

	/// <summary>
	/// The state of an account or of an account service: initiated (set up, not yet in effect),
	/// in effect (EffectiveManual) or closed (an account service that was stopped).
	/// </summary>
	public enum AccountStatus
	{
		Initiated = 1,
		EffectiveManual = 2,
		Closed = 3
	}

	/// <summary>The register of a compound (high and low) meter that a service position bills.</summary>
	public enum MeterRegister
	{
		Both = 0,
		Low = 1,
		High = 2
	}
}
