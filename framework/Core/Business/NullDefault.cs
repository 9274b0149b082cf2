using System;

namespace Welririx.Core.Business
{
	/// <summary>The values that stand for "no value".</summary>
	public static class NullDefault
	{
		public const string StringDefault = "";
		public const int IntDefault = 0;
		public const double DoubleDefault = 0.0;
		public const bool BoolDefault = false;
		public static readonly DateTime DateTimeDefault = DateTime.MinValue;
	}
}
