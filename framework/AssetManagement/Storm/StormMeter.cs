/*
 * Models storm meters and their readings on the same pattern as the other meter families.
 * StormMeter is a row of the Asset table whose Area, SubArea, District and Location codes come
 * from the Storm code tables. MeterReading maps a row of StormMeterReading and owns a StormMeter,
 * a MeterReader and three code values. Set MeterReadingCollection.StormMeter before
 * GetStormMeterReadings, which loads that meter before it fills the collection.
 */
using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Storm
{
	public interface IStormMeter : IAsset
	{
		CodeValue UnitType { get; }
		DateTime InstalledDate { get; set; }
	}

	/// <summary>A storm meter: an asset of the storm meter type, with its unit type and installation date.</summary>
	[Serializable]
	public class StormMeter : Asset, IStormMeter
	{
		public StormMeter()
		{
			// The unit type uses the shared UnitType table, without the Storm prefix that the
			// location codes get.
			UnitType = new CodeValue("UnitType");
		}

		/// <summary>
		/// This override is called from Asset's constructor, before StormMeter's own constructor
		/// body has run, so it must return a constant. With "Storm", Location becomes a
		/// StormLocation code value.
		/// </summary>
		protected override string CodePrefix { get { return "Storm"; } }

		public CodeValue UnitType { get; private set; }
		public DateTime InstalledDate { get; set; }
	}

	public interface IMeterReading : IComponent
	{
		int ReadingKey { get; set; }
		IStormMeter StormMeter { get; }
		DateTime ReadingDateTime { get; set; }
		MeterReader ReadBy { get; }
		CodeValue Source { get; }
		CodeValue Reason { get; }
		CodeValue ReaderCode { get; }
		double Reading { get; set; }
		double Usage { get; set; }
		double BillableUsage { get; set; }
		bool IsEstimate { get; set; }
		bool IsInitial { get; set; }
		bool IsFinal { get; set; }
		bool IsCycle { get; set; }
		bool IsReadyToBill { get; set; }
		bool IsCorrected { get; set; }
		string FieldNotes { get; set; }
		int Inspection { get; set; }
	}

	/// <summary>A reading of a storm meter (table StormMeterReading).</summary>
	[Serializable]
	public class MeterReading : Component, IMeterReading
	{
		public MeterReading()
		{
			// A reading starts at key 1, the value the collection's query treats as not stored.
			ReadingKey = 1;
			StormMeter = new StormMeter();
			ReadBy = new MeterReader();
			Source = new CodeValue("ReadingSource");
			Reason = new CodeValue("ReadingReason");
			ReaderCode = new CodeValue("ReaderCode");
			FieldNotes = "";
		}

		protected override string Table { get { return "StormMeterReading"; } }

		protected override string[] KeyColumns { get { return new string[] { "ReadingKey" }; } }

		public int ReadingKey { get; set; }
		public IStormMeter StormMeter { get; private set; }
		public DateTime ReadingDateTime { get; set; }
		public MeterReader ReadBy { get; private set; }
		public CodeValue Source { get; private set; }
		public CodeValue Reason { get; private set; }
		public CodeValue ReaderCode { get; private set; }
		public double Reading { get; set; }
		public double Usage { get; set; }
		public double BillableUsage { get; set; }
		public bool IsEstimate { get; set; }
		public bool IsInitial { get; set; }
		public bool IsFinal { get; set; }
		public bool IsCycle { get; set; }
		public bool IsReadyToBill { get; set; }
		public bool IsCorrected { get; set; }
		public string FieldNotes { get; set; }
		public int Inspection { get; set; }
	}

	public interface IMeterReadingCollection : IEnumerable<IMeterReading>, IComponent
	{
		int StormMeter { set; }
		int Count { get; }
		Result GetStormMeterReadings(DateTime installedDate);
	}

	[Serializable]
	public class MeterReadingCollection : ComponentCollection<IMeterReading>, IMeterReadingCollection
	{
		public MeterReadingCollection() : base("Welririx.AssetManagement.Storm.MeterReading") { }

		public int StormMeter { get; set; }

		/// <summary>The readings of the meter since it was installed (all of them without a date), latest first.</summary>
		public Result GetStormMeterReadings(DateTime installedDate)
		{
			// StormMeter here is this collection's key property, not the class of the same name;
			// it must be set before the call. A failed meter load is returned as it is. After any
			// other outcome, the readings are queried and the meter is handed to Fill with the
			// StormMeter column name.
			StormMeter meter = new StormMeter { AssetKey = StormMeter };
			Result result = meter.LoadByKey();
			// Readings are sorted latest first, and ReadingKey breaks ties, so of two readings at
			// the same moment the one with the higher key comes first.
			return result.HasFailed ? result : ComponentQuery.Fill(this, "Welririx.AssetManagement.Storm.MeterReading",
				"SELECT * FROM StormMeterReading WHERE StormMeter = @p0 AND ReadingKey > 1 AND (@p1 IS NULL OR ReadingDateTime >= @p1)"
				+ " ORDER BY ReadingDateTime DESC, ReadingKey DESC", new object[] { StormMeter, installedDate }, "StormMeter", meter);
		}
	}

	// The location codes of storm assets.
	[Serializable]
	public class StormArea : CodeValue { public StormArea() : base("StormArea") { } }

	[Serializable]
	public class StormSubArea : CodeValue { public StormSubArea() : base("StormSubArea") { } }

	[Serializable]
	public class StormDistrict : CodeValue { public StormDistrict() : base("StormDistrict") { } }

	[Serializable]
	public class StormLocation : CodeValue { public StormLocation() : base("StormLocation") { } }
}
