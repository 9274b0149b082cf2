/*
 * Database-level tests of address services through the business objects, each against its own
 * TestDatabase: duplicate active services, duplicate position numbers, garbage item quantity
 * limits, and licence checks. Each saves with ManageAddressAndAccountService(false) and checks the
 * Result.
 */
using Welririx.AssetManagement;
using Welririx.Billing;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.Property;
using Xunit;

namespace Welririx.Tests
{
	[Collection("Database")]
	public class BillingTests : System.IDisposable
	{
		private readonly TestDatabase m_database = new TestDatabase();

		public void Dispose() { m_database.Dispose(); }

		/// <summary>An unsaved service of the option at the address.</summary>
		private static IAddressService Service(int address, int option)
		{
			IAddressService service = ComponentFactory.Create<IAddressService>();
			service.Address.AddressKey = address;
			service.Address.LoadByKey();
			service.ServiceOptions.ServiceOptionsKey = option;
			service.ServiceOptions.LoadByKey();
			return service;
		}

		[Fact]
		public void ASecondActiveServiceOfAnOptionAtAnAddressIsADuplicate()
		{
			int address = TestDatabase.NewAddress("Pine", "Springfield").AddressKey;
			// Before any save, the check for a duplicate service passes, and the first save
			// succeeds.
			Assert.True(Service(address, 2).ValidateDuplicateServiceExists(address, 2).IsSuccess);
			Assert.True(Service(address, 2).ManageAddressAndAccountService(false).IsSuccess);

			Result again = Service(address, 2).ValidateDuplicateServiceExists(address, 2);
			// Once one service of option 2 exists at the address, the check answers with this
			// result code, and a second save fails.
			Assert.Equal(7348993, again.Code);
			Assert.True(Service(address, 2).ManageAddressAndAccountService(false).HasFailed);
		}

		[Fact]
		public void TwoPositionsOfAServiceWithOneNumberAtOneAddressAreRefused()
		{
			int address = TestDatabase.NewAddress("Pine", "Springfield").AddressKey;
			IAddressService service = Service(address, 6);
			// Two positions with the same number 1 at the same address; the save must be refused.
			foreach (int number in new[] { 1, 1 })
			{
				IAddressServicePosition position = ComponentFactory.Create<IAddressServicePosition>();
				position.Address.AddressKey = address;
				position.Position = number;
				service.AddressServicePositions.Add(position);
			}
			Assert.True(service.ManageAddressAndAccountService(false).HasFailed);
		}

		[Fact]
		public void AGarbageItemQuantityOutsideItsLimitsIsRefused()
		{
			int address = TestDatabase.NewAddress("Pine", "Springfield").AddressKey;
			// Quantity 4 is tried first: if 3 were saved first, the later service could also be
			// refused as a duplicate, and the test would no longer show the limit. Only quantity 3
			// may succeed.
			foreach (int quantity in new[] { 4, 3 })
			{
				IAddressService service = Service(address, 3);
				IAddressGarbageField field = ComponentFactory.Create<IAddressGarbageField>();
				field.GarbageField.GarbageFieldKey = 2;
				IAddressGarbageItem item = ComponentFactory.Create<IAddressGarbageItem>();
				item.GarbageItem.GarbageItemKey = 2;
				item.QuantityAtAddress = quantity;
				field.AddressGarbageItems.Add(item);
				service.AddressGarbageFields.Add(field);
				Assert.Equal(quantity <= 3, service.ManageAddressAndAccountService(false).IsSuccess);
			}
		}

		[Fact]
		public void TheLicenceChecksRefuse()
		{
			// The test database grants neither licence, so neither check passes and no asset type
			// has a purchased licence family.
			Assert.False(SystemUser.Current.HasLicense("Billing"));
			Assert.False(SystemUser.Current.HasLicense("Asset Management"));
			IAssetTypeCollection types = ComponentFactory.Create<IAssetTypeCollection>();
			types.Load();
			foreach (IAssetType type in types)
				Assert.False(type.HasPurchasedLicenseFamily());
		}
	}
}
