namespace Welririx.Property
{
	/// <summary>Result codes of the address applets.</summary>
	public static class AddressAppletErrorCode
	{
		/// <summary>The address control is bound to a type that is not an address key or address.</summary>
		public const long BANNEDType = 1219032;
	}
}
