/*
 * Round-trip tests of the address business object against a fresh TestDatabase: each locale's
 * fields survive add and load, and child relationships, contacts and parcels are inserted when
 * collections are processed recursively. Further tests check that a new version retires the old
 * one and that relationship keys come from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;
using Welririx.Resources;
using Xunit;

namespace Welririx.Tests
{
	[Collection("Database")]
	public class PropertyTests : IDisposable
	{
		private readonly TestDatabase m_database = new TestDatabase();

		public void Dispose() { m_database.Dispose(); }

		/// <summary>The fields each locale's address uses (code fields by their Code), with values to store.</summary>
		private static readonly Dictionary<string, string> s_localeFields = new Dictionary<string, string>
		{
			{ "US", "StreetNumber=12 PreDirection.Code=N StreetName=Main Suffix.Code=ST PostDirection.Code=SW StreetSubDesignation=Apt_4 City=Springfield State=IL ZIP=62701" },
			{ "CA", "StreetNumber=7 PreDirection.Code=E StreetName=King StreetSuffix.Code=CRES PostDirection.Code=W StreetSubDesignation=Unit_2 City=Toronto Province=ON PostalCode=M5H_2N2" },
			{ "AU", "Flat=3 HouseNumber=15 StreetName=George StreetType.Code=PDE Suburb=Sydney State=NSW PostalCode=2000" },
			{ "NZ", "Flat=1 HouseNumber=9 StreetName=Queen StreetType.Code=TCE Suburb=Auckland State=AUK PostalCode=1010" },
			{ "GB", "HouseName=Rose_Cottage HouseNumber=4 StreetName=High Street2Name=Church Street3Name=Mill SubUnitHouseName=Flat_B Locality=Ambridge Locality2=Borsetshire Town=Felpersham County=Borset PostCode=AB1_2CD" },
			{ "JP", "State.Code=13 CityName=Chiyoda SubArea=Marunouchi SubArea_Building_Block=1-9-1 PostalCode=100-0005 LastNameFirstNameTitle=Tanaka_Taro_Sama" },
		};

		[Fact]
		public void AnAddressAddedThenLoadedHasTheFieldsOfEachLocale()
		{
			IContactIdentity professional = new ContactIdentity();
			professional.ContractorId = "LP-7";
			Assert.True(professional.Add().IsSuccess);

			foreach (KeyValuePair<string, string> locale in s_localeFields)
			{
				// The locale is set before Create, so each pass builds and loads that locale's
				// address. The setting stays changed after the loop, until the next TestDatabase
				// resets it to US.
				ComponentFactory.AddressLocale = locale.Key;
				IAddress address = (IAddress)ComponentFactory.Create("Welririx.Property.Address");
				string[][] fields = locale.Value.Split(' ').Select(f => f.Split('=')).ToArray();
				foreach (string[] field in fields)
					address.SetProperty(field[0], field[1].Replace('_', ' '));
				((ITypedAddress)address).Type = AddressType.Intersection;
				address.AllowDuplicateServices = true;
				address.ManagementGroup = professional;
				Assert.True(address.Add().IsSuccess, locale.Key);

				IAddress loaded = (IAddress)ComponentFactory.Create("Welririx.Property.Address");
				loaded.AddressKey = address.AddressKey;
				Assert.True(loaded.LoadByKey().IsSuccess);

				foreach (string[] field in fields)
					Assert.Equal(locale.Key + " " + field[1].Replace('_', ' '), locale.Key + " " + loaded.GetProperty(field[0]));
				Assert.Equal(AddressType.Intersection, ((ITypedAddress)loaded).Type);
				Assert.True(loaded.AllowDuplicateServices);
				Assert.Equal("LP-7", loaded.ManagementGroup.ContractorId);
			}
		}

		[Fact]
		public void AddingAnAddressWithProcessCollectionsRecursivelyInsertsItsRelationshipsContactsAndParcels()
		{
			IAddress neighbour = TestDatabase.NewAddress("Oak", "Springfield");
			IAddress address = (IAddress)ComponentFactory.Create("Welririx.Property.Address");
			address.ProcessCollectionsRecursively = true;
			// Key 0 marks a new address, whose key the children take when they are inserted with
			// it.
			address.AddressKey = 0;

			IAddressRelationship relationship = new AddressRelationship();
			relationship.AddressRelationshipKey = 2;
			relationship.Source = address;
			relationship.Destination = neighbour;
			relationship.SourceRelationship.Code = "PAR";
			relationship.DestinationRelationship.Code = "CHD";
			address.RelationshipDestinations.Add(relationship);
			IAddressContactLink contact = new AddressContactLink();
			contact.Contact.ContactKey = 2;
			contact.ContactCapacity.Code = "OWN";
			address.AddressContactLinks.Add(contact);
			IAddressParcelLink parcel = new AddressParcelLink();
			parcel.Parcel.ParcelID = "P-1001";
			// The parcel must already exist in the seeded data; LoadByID fills in its key.
			Assert.False(parcel.Parcel.LoadByID().IsNoDataFound);
			address.AddressParcelLinks.Add(parcel);

			Assert.True(address.Add().IsSuccess);

			IAddress loaded = (IAddress)ComponentFactory.Create("Welririx.Property.Address");
			loaded.ProcessCollectionsRecursively = true;
			loaded.AddressKey = address.AddressKey;
			Assert.True(loaded.LoadByKey().IsSuccess);
			IAddressRelationship stored = loaded.RelationshipDestinations.Cast<IAddressRelationship>().Single();
			Assert.Equal(neighbour.AddressKey, stored.Destination.AddressKey);
			Assert.Equal("CHD", stored.DestinationRelationship.Code);
			// Contact key 2 in the seeded data is expected to be a Smith.
			Assert.Equal("Smith", loaded.AddressContactLinks.Single().Contact.Identity.LastName);
			Assert.Equal("P-1001", loaded.AddressParcelLinks.Single().Parcel.ParcelID);
		}

		[Fact]
		public void ANewVersionRetiresTheOldAndVersionZeroLoadsTheNew()
		{
			IAddress address = TestDatabase.NewAddress("Elm", "Springfield");
			int firstKey = address.AddressKey;

			IAddress newVersion;
			Assert.True(address.CreateNewVersion(out newVersion).IsSuccess);

			IAddress old = (IAddress)ComponentFactory.Create("Welririx.Property.Address");
			old.AddressKey = firstKey;
			Assert.True(old.LoadByKey().IsSuccess);
			Assert.False(old.IsCurrent);
			// With Version 0, LoadByID loads the current version of the address's ID, here version
			// 2 with the new key.
			address.Version = 0;
			Assert.True(address.LoadByID().IsSuccess);
			Assert.Equal(newVersion.AddressKey, address.AddressKey);
			Assert.NotEqual(firstKey, address.AddressKey);
			Assert.Equal(2, address.Version);
			Assert.True(address.IsCurrent);
			Assert.Equal("Elm", ((IUSAddress)address).StreetName);
		}

		[Fact]
		public void RelationshipKeysFromTheDatabaseStartAt1000()
		{
			IAddressRelationship relationship = new AddressRelationship();
			// The key set here is replaced on Add; the first key from the database is expected to
			// be 1000.
			relationship.AddressRelationshipKey = 3;
			relationship.Source = TestDatabase.NewAddress("Main", "Springfield");
			relationship.Destination = TestDatabase.NewAddress("Park", "Springfield");

			Assert.True(relationship.Add().IsSuccess);

			Assert.Equal(1000, relationship.AddressRelationshipKey);
		}
	}
}
