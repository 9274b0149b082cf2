using System;
using Welririx.Core.Data;

namespace Welririx.Core.Security
{
	/// <summary>
	/// The one built-in user that stands where signed-in users stood: it holds every right, and
	/// no licence (licence checks stay in force).
	/// </summary>
	[Serializable]
	public class SystemUser
	{
		public static readonly SystemUser Current = new SystemUser();

		public bool HasAccess(int securedFunction) { return true; }

		public bool HasRight(int right) { return true; }

		public bool HasLicense(string product) { return false; }

		public bool HasPurchasedLicenseFamily() { return false; }

		public DataProvider GetProvider() { return DataProvider.Default; }

		public DataProvider UsersDefaultProvider { get { return DataProvider.Default; } }
	}
}
