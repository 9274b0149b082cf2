using System;

namespace Welririx.Property
{
	/// <summary>
	/// The kind of an address; the names that mean the same share a value. Stored in Address.Type
	/// as A (street), B (block), I (intersection), R (range), blank when unknown.
	/// </summary>
	public enum AddressType
	{
		Unknown = 0,
		Street = 1,
		STREET = Street,
		Attribute = Street,
		Agent = Street,
		NormalStreet = Street,
		Block = 2,
		BLOCK = Block,
		Intersection = 3,
		INTERSECTION = Intersection,
		Range = 4,
		RANGE = Range,
		Regular = Range
	}

	/// <summary>An error of the address component.</summary>
	[Serializable]
	public class AddressException : Exception
	{
		public AddressException(string message) : base(message) { }
	}
}
