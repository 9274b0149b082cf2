using System;

namespace Welririx.Property
{
	/// <summary>
	/// The kind of an address. Stored in Address.Type
	/// as A (street), B (block), I (intersection), R (range), blank when unknown.
	/// </summary>
	public enum AddressType
	{
		Unknown = 0,
		Street = 1,
		Block = 2,
		Intersection = 3,
		Range = 4
	}

	/// <summary>An error of the address component.</summary>
	[Serializable]
	public class AddressException : Exception
	{
		public AddressException(string message) : base(message) { }
	}
}
