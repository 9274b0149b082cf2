/*
 * End-to-end tests of the address create applet and the address popup, driven over HTTP through
 * the Site fixture. They cover saving with a parcel link, Add Similar, refusing an unknown
 * Licensed Professional ID, editing a contact link date, and the popup handing a picked or newly
 * added key back to its host form. Newest reads the highest address key, so each check of what was
 * saved relies on keys growing and on the Site collection's tests running one at a time.
 */
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Welririx.Tests
{
	[Collection("Site")]
	public class CreateSiteTests
	{
		/// <summary>
		/// Name prefix of the address fields control inside the create page.
		/// </summary>
		private const string Fields = "uccAddressFields$v$";
		private readonly Site m_site;
		public CreateSiteTests(Site site) { m_site = site; }

		private string Create(HttpClient client, out Uri at)
		{
			return Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.AddressCreateApplet", out at);
		}

		private object Newest() { return m_site.Scalar("SELECT MAX(AddressKey) FROM Address"); }

		[Fact]
		public void J7_AnAddressCreatedWithAParcelLinkIsSavedWithItAndAddSimilarMakesASecondOne()
		{
			string street = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Create(client, out at);
				Assert.Contains("/AddressCreateAddress.aspx", at.ToString());
				// Switching to the parcels tab also posts the street fields, so their values carry
				// through the postback.
				page = Site.PostRule(client, ref at, page, "tabViewer", "Rule_TabSwapParcel", "tbParcels", Fields + "StreetebStNum", "300", Fields + "StreetebStName", street);
				// The grid's new-row field carries the parcel ID to link.
				page = Site.PostRule(client, ref at, page, "tbParcels$v$grdParcelLink", "AddrAddParcelLinkRule", "", "tbParcels$v$grdParcelLink$new$gcParcel", "P-1001");
				// The management group ID is posted empty, so no Licensed Professional is needed.
				page = Site.PostRule(client, ref at, page, "btnSave", "Rule_Save", "", "tabPageAddrInfo1$v$ebManagementGroupId", "");
				Assert.Contains("/AddressConfirmAndAddAnother.aspx", at.ToString());
				Assert.Contains("Created 300 " + street, page);
				object first = Newest();
				// The link must hold the parcel's key as a long (2L), because Assert.Equal on
				// boxed values fails when an int is compared with a long.
				Assert.Equal(2L, m_site.Scalar("SELECT Parcel FROM AddressParcelLink WHERE Address = " + first));

				// Add Similar reopens the form with the street kept, so a second address can be
				// saved with only a new number.
				page = Site.PostRule(client, ref at, page, "btnAddSimilar", "Rule_AddSimilar", "");
				Assert.Matches("value=\"" + street + "\"", page);
				Site.PostRule(client, ref at, page, "btnSave", "Rule_Save", "", Fields + "StreetebStNum", "302", Fields + "StreetebStName", street, "tabPageAddrInfo1$v$ebManagementGroupId", "");
				Assert.NotEqual(first, Newest());
				// Exactly the two addresses made here carry this street.
				Assert.Equal(2L, m_site.Scalar("SELECT COUNT(*) FROM Address WHERE StreetName = '" + street + "'"));
			}
		}

		[Fact]
		public void J7_AnUnknownLicensedProfessionalIdIsRefusedAndNothingIsSaved()
		{
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Create(client, out at);
				object before = Newest();
				// An ID the database doesn't know must be refused on save.
				page = Site.PostRule(client, ref at, page, "btnSave", "Rule_Save", "", Fields + "StreetebStName", "Birch", "tabPageAddrInfo1$v$ebManagementGroupId", "NOPE");
				Assert.Contains("Invalid Licensed Professional ID", page);
				// The highest key is unchanged, so no address row was written.
				Assert.Equal(before, Newest());
			}
		}

		[Fact]
		public void J7_UpdateWithNoRelationshipChosenOpensNothingAndFailsNothing()
		{
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Create(client, out at);
				page = Site.PostRule(client, ref at, page, "tabViewer", "Rule_TabSwapRelationships", "tbRelationships");
				page = Site.PostRule(client, ref at, page, "btnUpdateRelationship", "UpdateRelationship", "");
				Assert.Contains("/AddressCreateAddress.aspx", at.ToString());
				// No message box in the page means the update neither opened anything nor reported
				// an error.
				Assert.DoesNotContain("wx-message", page);
			}
		}

		[Fact]
		public void J7_AnOwnerFromDateEditedOnAContactWithoutAnOwnerToDateIsKept()
		{
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Create(client, out at);
				const string grid = "tbContacts$v$grdAddrCntc";
				page = Site.PostRule(client, ref at, page, "tabViewer", "Rule_TabSwapContact", "tbContacts");
				// These steps open the contact picker, search for "Smith", pick the grid row with
				// key 2, and add it as an owner with no dates.
				page = Site.PostRule(client, ref at, page, "btnPickContact", "AddrAddContactLinkRule", "");
				page = Site.PostRule(client, ref at, page, "btnSearch", "Rule_Search", "", "ebLastName", "Smith");
				page = Site.PostRule(client, ref at, page, "uccSearch$v$grdContacts", "Rule_SelectInGrid", "2");
				page = Site.PostRule(client, ref at, page, grid, "OnAddContactLink", "", grid + "$new$ContactCapacity.Code", "OWN", grid + "$new$IsOwner", "Y",
					grid + "$new$OwnerFromDate", "", grid + "$new$IsOccupant", "N", grid + "$new$OccupantFromDate", "");
				// These steps put row 0 into edit mode, then set the owner-from date while leaving
				// the owner-to date empty.
				page = Site.PostRule(client, ref at, page, grid, "OnBeforeContactLinkUpdate", "0");
				page = Site.PostRule(client, ref at, page, grid, "AddrEditContactLinkRule", "2", grid + "$edit$ContactCapacity.Code", "OWN", grid + "$edit$IsOwner", "Y",
					grid + "$edit$OwnerFromDate", "2024-02-01", grid + "$edit$IsOccupant", "N", grid + "$edit$OccupantFromDate", "");
				Assert.DoesNotContain("wx-message", page);
				Site.PostRule(client, ref at, page, "btnSave", "Rule_Save", "", Fields + "StreetebStName", "Aspen", "tabPageAddrInfo1$v$ebManagementGroupId", "");
				// The edited owner-from date must reach the stored contact link of the newly saved
				// address.
				Assert.Equal(new DateTime(2024, 2, 1), m_site.Scalar("SELECT OwnerFromDate FROM AddressContactLink WHERE Address = " + Newest()));
			}
		}

		[Fact]
		public void J10_ThePopupListsTheAddressesOfAStreetAndClosesWithThePickedKey()
		{
			string street;
			// The fixture makes an address with number 1 on a fresh street, and returns its key
			// and street.
			string first = m_site.NewAddress("1", out street);
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				// The stub host form is opened with `arg=Full`, and btnPickAddress opens the
				// address popup from it.
				string page = Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Stubs.HostFormApplet&arg=Full", out at);
				page = Site.PostRule(client, ref at, page, "btnPickAddress", "PickAddress", "");
				Assert.Contains("/AddressPopup.aspx", at.ToString());
				page = Site.PostRule(client, ref at, page, "btnSearch", "Rule_Search", "", "uccSearch$v$ebStName", street);
				Assert.Single(Regex.Matches(page, "<tr data-key=\"" + first + "\""));
				page = Site.PostRule(client, ref at, page, "grdAddressPopup", "Rule_SelectInGrid", first);
				Assert.Contains("/stubs/HostForm.aspx", at.ToString());
				// Selecting the row closes the popup, and the host form prints the key it
				// received.
				Assert.Contains("OnAddressPopupClosed: address key " + first, page);
			}
		}

		[Fact]
		public void J10_AddClosesThePopupWithTheNewKeyOnlyWhenAnAddressCameBack()
		{
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Stubs.HostFormApplet&arg=Full", out at);
				page = Site.PostRule(client, ref at, page, "btnPickAddress", "PickAddress", "");
				// With no address added yet, the add-close rule keeps the popup open.
				page = Site.PostRule(client, ref at, page, "btnAdd", "Rule_OnAddClose", "");
				Assert.Contains("/AddressPopup.aspx", at.ToString());

				page = Site.PostRule(client, ref at, page, "btnAdd", "Rule_AddAddress", "");
				page = Site.PostRule(client, ref at, page, "btnSave", "Rule_Save", "", Fields + "StreetebStName", "Walnut", "tabPageAddrInfo1$v$ebManagementGroupId", "");
				// Closing after a save hands the new address's key back to the host.
				page = Site.PostRule(client, ref at, page, "btnClose", "DefaultCloseRule", "");
				Assert.Contains("/stubs/HostForm.aspx", at.ToString());
				Assert.Contains("OnAddressPopupClosed: address key " + Newest(), page);
			}
		}
	}
}
