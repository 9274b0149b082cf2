/*
 * Models water meters, their unit types and their readings. WaterMeter is a row of the Asset table
 * that uses the Water code tables for its location codes. Its two load methods also load its
 * UnitType, whose Configuration tells whether the meter has one register or a high and a low one.
 * MeterReading maps a row of WaterMeterReading, with a high reading and compound usages for
 * two-register meters. MeterReadingCollection loads the meter named by its WaterMeter key first
 * and then fills itself with that meter's readings.
 */
using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	/// <summary>The registers of a water meter unit type.</summary>
	public enum MeterRegisterConfig
	{
		Single = 0,
		HighAndLow = 1
	}

	/// <summary>A meter unit type (code table UnitType) and its register configuration.</summary>
	[Serializable]
	public class UnitType : CodeValue
	{
		public UnitType() : base("UnitType") { }

		public MeterRegisterConfig Configuration { get; set; }

		/// <summary>
		/// Configuration is reset before the base clear, so a cleared unit type never keeps the
		/// HighAndLow setting of the value it held before.
		/// </summary>
		public override Result Clear()
		{
			Configuration = MeterRegisterConfig.Single;
			return base.Clear();
		}
	}

	public interface IWaterMeter : IAsset
	{
		UnitType UnitType { get; }
		DateTime InstalledDate { get; set; }
	}

	/// <summary>A water meter: an asset of the water meter type, with its unit type (loaded with it) and installation date.</summary>
	[Serializable]
	public class WaterMeter : Asset, IWaterMeter
	{
		public WaterMeter()
		{
			UnitType = new UnitType();
		}

		/// <summary>
		/// Asset's constructor reads this before WaterMeter's constructor body runs, so it must
		/// stay a constant. With "Water", Area becomes a WaterArea code value.
		/// </summary>
		protected override string CodePrefix { get { return "Water"; } }

		public UnitType UnitType { get; private set; }
		public DateTime InstalledDate { get; set; }

		/// <summary>
		/// Both loads go through WithUnitType, so a meter loaded by its key or by its ID also
		/// carries its unit type and register configuration.
		/// </summary>
		public override Result LoadByKey() { return WithUnitType(base.LoadByKey()); }

		public override Result LoadByID() { return WithUnitType(base.LoadByID()); }

		private Result WithUnitType(Result result)
		{
			// UnitType is loaded by its own key only when the meter's load succeeded and found a
			// row, and its result is added to the meter's with +. A failure or "no data found" is
			// returned as it is, and UnitType is left untouched.
			return result.IsSuccess && !result.IsNoDataFound ? result + UnitType.LoadByKey() : result;
		}
	}

	public interface IMeterReading : IComponent
	{
		int ReadingKey { get; set; }
		IWaterMeter WaterMeter { get; }
		DateTime ReadingDateTime { get; set; }
		MeterReader ReadBy { get; }
		CodeValue Source { get; }
		CodeValue Reason { get; }
		CodeValue ReaderCode { get; }
		CodeValue ProblemCode { get; }
		/// <summary>The reading (of the low register on a high and low meter).</summary>
		double Reading { get; set; }
		double HighReading { get; set; }
		double Usage { get; set; }
		double BillableUsage { get; set; }
		/// <summary>The usage of both registers of a high and low meter.</summary>
		double CompoundUsage { get; set; }
		double CompoundBillableUsage { get; set; }
		bool IsNoRead { get; set; }
		bool IsAudit { get; set; }
		bool IsEstimate { get; set; }
		bool IsInitial { get; set; }
		bool IsFinal { get; set; }
		bool IsCycle { get; set; }
		bool IsReadyToBill { get; set; }
		bool IsCorrected { get; set; }
		string FieldNotes { get; set; }
		int Inspection { get; set; }
	}

	/// <summary>A reading of a water meter (table WaterMeterReading).</summary>
	[Serializable]
	public class MeterReading : Component, IMeterReading
	{
		public MeterReading()
		{
			// Key 1 marks a reading not yet stored; the collection's query skips rows keyed 1 or
			// less.
			ReadingKey = 1;
			WaterMeter = new WaterMeter();
			ReadBy = new MeterReader();
			Source = new CodeValue("ReadingSource");
			Reason = new CodeValue("ReadingReason");
			ReaderCode = new CodeValue("ReaderCode");
			ProblemCode = new CodeValue("ProblemCode");
			FieldNotes = "";
		}

		protected override string Table { get { return "WaterMeterReading"; } }

		protected override string[] KeyColumns { get { return new string[] { "ReadingKey" }; } }

		public int ReadingKey { get; set; }
		public IWaterMeter WaterMeter { get; private set; }
		public DateTime ReadingDateTime { get; set; }
		public MeterReader ReadBy { get; private set; }
		public CodeValue Source { get; private set; }
		public CodeValue Reason { get; private set; }
		public CodeValue ReaderCode { get; private set; }
		public CodeValue ProblemCode { get; private set; }
		public double Reading { get; set; }
		public double HighReading { get; set; }
		public double Usage { get; set; }
		public double BillableUsage { get; set; }
		public double CompoundUsage { get; set; }
		public double CompoundBillableUsage { get; set; }
		public bool IsNoRead { get; set; }
		public bool IsAudit { get; set; }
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
		int WaterMeter { set; }
		int Count { get; }
		Result GetWaterMeterReadings(DateTime installedDate);
	}

	[Serializable]
	public class MeterReadingCollection : ComponentCollection<IMeterReading>, IMeterReadingCollection
	{
		public MeterReadingCollection() : base("Welririx.AssetManagement.Water.MeterReading") { }

		public int WaterMeter { get; set; }

		/// <summary>The readings of the meter since it was installed (all of them without a date), latest first.</summary>
		public Result GetWaterMeterReadings(DateTime installedDate)
		{
			// The meter is loaded through WaterMeter's own LoadByKey, so its unit type is loaded
			// too before the readings. Only a failed load stops the call, and the meter is then
			// passed to Fill with the WaterMeter column name.
			WaterMeter meter = new WaterMeter { AssetKey = WaterMeter };
			Result result = meter.LoadByKey();
			// The latest reading comes first. Equal times are ordered by falling ReadingKey, so
			// key 12 comes before key 11.
			return result.HasFailed ? result : ComponentQuery.Fill(this, "Welririx.AssetManagement.Water.MeterReading",
				"SELECT * FROM WaterMeterReading WHERE WaterMeter = @p0 AND ReadingKey > 1 AND (@p1 IS NULL OR ReadingDateTime >= @p1)"
				+ " ORDER BY ReadingDateTime DESC, ReadingKey DESC", new object[] { WaterMeter, installedDate }, "WaterMeter", meter);
		}
	}

	// The location codes of water assets.
	[Serializable]
	public class WaterArea : CodeValue { public WaterArea() : base("WaterArea") { } }

	[Serializable]
	public class WaterSubArea : CodeValue { public WaterSubArea() : base("WaterSubArea") { } }

	[Serializable]
	public class WaterDistrict : CodeValue { public WaterDistrict() : base("WaterDistrict") { } }

	[Serializable]
	public class WaterLocation : CodeValue { public WaterLocation() : base("WaterLocation") { } }
}
