/*
 * Turns loosely typed values, such as DataRow cells, into string, int, double or bool using the
 * invariant culture. Null, DBNull and unconvertible values give the NullDefault values. CastToBool
 * reads strings through StringToBoolean and everything else through CastToInt.
 */
using System;
using System.Globalization;
using Welririx.Core.Business;

namespace Welririx.Core
{
	/// <summary>Null-tolerant conversions; a value that can't be converted gives the NullDefault value.</summary>
	public static class Converter
	{
		public static string CastToString(this object value)
		{
			if (value == null || value is DBNull) return NullDefault.StringDefault;
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		public static int CastToInt(this object value)
		{
			if (value == null || value is DBNull) return NullDefault.IntDefault;
			// Enums and non-string IConvertibles go through Convert.ToInt32, which rounds, so 2.5
			// gives 2 and 3.5 gives 4. A cast error or an overflow, such as a long past the int
			// range, gives 0.
			if (value is Enum || value is IConvertible && !(value is string))
			{
				try { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }
				catch (Exception) { return NullDefault.IntDefault; }
			}
			int i;
			// Other values are parsed from their trimmed text, so " 42 " gives 42 and "4.2" gives
			// 0.
			return int.TryParse(value.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : NullDefault.IntDefault;
		}

		public static double CastToDouble(this object value)
		{
			if (value == null || value is DBNull) return NullDefault.DoubleDefault;
			if (value is IConvertible && !(value is string))
			{
				try { return Convert.ToDouble(value, CultureInfo.InvariantCulture); }
				catch (Exception) { return NullDefault.DoubleDefault; }
			}
			double d;
			// Float style accepts exponents, so "1e3" gives 1000.
			return double.TryParse(value.ToString().Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : NullDefault.DoubleDefault;
		}

		public static bool CastToBool(this object value)
		{
			if (value == null || value is DBNull) return NullDefault.BoolDefault;
			if (value is bool) return (bool)value;
			if (value is string) return StringToBoolean((string)value);
			// A number is true when it is nonzero after rounding, so 0.4 rounds to 0 and is false.
			return CastToInt(value) != 0;
		}

		/// <summary>"true", "Y", "yes", "on" and "1" are true, whatever the case.</summary>
		public static bool StringToBoolean(string value)
		{
			// A null value becomes "", and "N", "no" or any other text is false.
			switch ((value ?? "").Trim().ToUpperInvariant())
			{
				case "TRUE": case "Y": case "YES": case "ON": case "1": return true;
				default: return false;
			}
		}
	}
}
