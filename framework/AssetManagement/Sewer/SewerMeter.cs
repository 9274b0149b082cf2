/*
 * Models sewer meters and their readings on top of the shared Asset component. SewerMeter stays a
 * row of the Asset table but takes its location codes from the Sewer code tables. MeterReading
 * maps one row of SewerMeterReading and holds its SewerMeter, MeterReader and code values.
 * MeterReadingCollection needs its SewerMeter key set before GetSewerMeterReadings is called. That
 * call loads the meter first and only then fills the collection with the meter's readings.
 */
using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Sewer
{
	public interface ISewerMeter : IAsset
	{
		CodeValue UnitType { get; }
		DateTime InstalledDate { get; set; }
	}

	/// <summary>A sewer meter: an asset of the sewer meter type, with its unit type and installation date.</summary>
	[Serializable]
	public class SewerMeter : Asset, ISewerMeter
	{
		public SewerMeter()
		{
			// Unlike the location codes, the unit type comes from the UnitType table, which has no
			// Sewer prefix.
			UnitType = new CodeValue("UnitType");
		}

		/// <summary>
		/// Asset's constructor reads this override to name its code tables, so Area becomes a
		/// SewerArea code value and District a SewerDistrict one. That constructor runs before this
		/// class's constructor body, so the override must stay a constant and must not use fields
		/// of this class.
		/// </summary>
		protected override string CodePrefix { get { return "Sewer"; } }

		public CodeValue UnitType { get; private set; }
		public DateTime InstalledDate { get; set; }
	}

	public interface IMeterReading : IComponent
	{
		int ReadingKey { get; set; }
		ISewerMeter SewerMeter { get; }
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

	/// <summary>A reading of a sewer meter (table SewerMeterReading).</summary>
	[Serializable]
	public class MeterReading : Component, IMeterReading
	{
		public MeterReading()
		{
			// Key 1 marks a reading not yet stored, and GetSewerMeterReadings skips every row
			// keyed 1 or less.
			ReadingKey = 1;
			SewerMeter = new SewerMeter();
			ReadBy = new MeterReader();
			Source = new CodeValue("ReadingSource");
			Reason = new CodeValue("ReadingReason");
			ReaderCode = new CodeValue("ReaderCode");
			FieldNotes = "";
		}

		protected override string Table { get { return "SewerMeterReading"; } }

		protected override string[] KeyColumns { get { return new string[] { "ReadingKey" }; } }

		public int ReadingKey { get; set; }
		public ISewerMeter SewerMeter { get; private set; }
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
		int SewerMeter { set; }
		int Count { get; }
		Result GetSewerMeterReadings(DateTime installedDate);
	}

	[Serializable]
	public class MeterReadingCollection : ComponentCollection<IMeterReading>, IMeterReadingCollection
	{
		public MeterReadingCollection() : base("Welririx.AssetManagement.Sewer.MeterReading") { }

		public int SewerMeter { get; set; }

		/// <summary>The readings of the meter since it was installed (all of them without a date), latest first.</summary>
		public Result GetSewerMeterReadings(DateTime installedDate)
		{
			// The key comes from the SewerMeter property, which has to be set first. Only a failed
			// load stops the call. Otherwise the loaded meter is passed to Fill together with the
			// SewerMeter column name.
			SewerMeter meter = new SewerMeter { AssetKey = SewerMeter };
			Result result = meter.LoadByKey();
			// Readings come newest first. Two readings with the same ReadingDateTime come in
			// falling key order, so key 40 is listed before key 39.
			return result.HasFailed ? result : ComponentQuery.Fill(this, "Welririx.AssetManagement.Sewer.MeterReading",
				"SELECT * FROM SewerMeterReading WHERE SewerMeter = @p0 AND ReadingKey > 1 AND (@p1 IS NULL OR ReadingDateTime >= @p1)"
				+ " ORDER BY ReadingDateTime DESC, ReadingKey DESC", new object[] { SewerMeter, installedDate }, "SewerMeter", meter);
		}
	}

	// The location codes of sewer assets.
	[Serializable]
	public class SewerArea : CodeValue { public SewerArea() : base("SewerArea") { } }

	[Serializable]
	public class SewerSubArea : CodeValue { public SewerSubArea() : base("SewerSubArea") { } }

	[Serializable]
	public class SewerDistrict : CodeValue { public SewerDistrict() : base("SewerDistrict") { } }

	[Serializable]
	public class SewerLocation : CodeValue { public SewerLocation() : base("SewerLocation") { } }
}
