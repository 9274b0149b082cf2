/*
 * End-to-end tests that drive the running site over HTTP through the shared Site fixture, posting
 * forms the way a browser would and reading back the HTML. Site.Get fetches a page, and
 * Site.PostRule posts a named control and rule with extra field pairs; the `at` value it updates
 * by ref is what the assertions check to see which page each step landed on. Each test makes a
 * fresh street name so that rows left by earlier runs in the site's database never match. A new
 * HttpClient starts a new session, so a second client shows what persisted rather than what the
 * session held.
 */
using System;
using System.Net;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Welririx.Tests
{
	[Collection("Site")]
	public class AddressFormSiteTests
	{
		private readonly Site m_site;
		public AddressFormSiteTests(Site site) { m_site = site; }

		/// <summary>
		/// Finds the link on Default.aspx whose anchor text starts with the given text,
		/// HTML-decodes its href (so `&amp;amp;` becomes `&amp;`), and prefixes BaseUrl. The text
		/// is put into the regex as it is. If nothing matches, Groups[1].Value is empty and the
		/// result is just BaseUrl.
		/// </summary>
		private string Link(HttpClient client, string text)
		{
			Uri at;
			string start = Site.Get(client, m_site.BaseUrl + "Default.aspx", out at);
			return m_site.BaseUrl + WebUtility.HtmlDecode(Regex.Match(start, "href=\"([^\"]*)\">" + text).Groups[1].Value);
		}

		[Fact]
		public void J2_J6_AnAddressEnteredInAFormIsAddedThroughSelectAddressThenFoundTheNextTime()
		{
			// "Test" plus the first 8 hex digits of a GUID, e.g. "Test3f9a1c2b", so this test's
			// address can't collide with another's.
			string street = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
			// Name/value pairs for the address control's street number, street name and city,
			// posted with the Validate rule.
			string[] fields = { "AddressCtrl$v$StreetebStNum", "100", "AddressCtrl$v$StreetebStName", street, "AddressCtrl$v$StreetebCity", "Springfield" };
			string key;
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string form = Site.Get(client, Link(client, "Enter an address in a form"), out at);
				Assert.Contains("/stubs/HostForm.aspx?aid=", at.ToString());

				string dialog = Site.PostRule(client, ref at, form, "btnValidate", "Validate", "", fields);
				Assert.Contains("/AddressValid.aspx?aid=", at.ToString());
				Assert.Contains("100 " + street + " Springfield", dialog);
				// No candidate rows in the dialog means the entered address matched nothing stored
				// yet.
				Assert.DoesNotContain("<tr data-key", dialog);

				string back = Site.PostRule(client, ref at, dialog, "Button1", "Rule_AddAddrClick", "");
				Assert.Contains("/stubs/HostForm.aspx?aid=", at.ToString());
				// The host form reports the new key in its text; if the message is missing, the
				// match is empty and int.Parse on the next line throws, failing the test.
				key = Regex.Match(back, "Continue: address key (\\d+)").Groups[1].Value;
				Assert.True(int.Parse(key) > 1);
				Assert.Contains("value=\"" + street + "\"", back);
			}
			// A second client has no session from the first, so finding the key here shows the
			// address was stored.
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string form = Site.Get(client, Link(client, "Enter an address in a form"), out at);
				string again = Site.PostRule(client, ref at, form, "btnValidate", "Validate", "", fields);
				Assert.Contains("/stubs/HostForm.aspx?aid=", at.ToString());
				// This time Validate stays on the host form instead of opening the dialog, and
				// reports the key from the first pass.
				Assert.Contains("Validate: passed, address key " + key, again);
			}
		}
	
		/// <summary>Adds an address through the form and Select Address; its key.</summary>
		private string AddAddress(string street, string number)
		{
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string form = Site.Get(client, Link(client, "Enter an address in a form"), out at);
				string dialog = Site.PostRule(client, ref at, form, "btnValidate", "Validate", "", "AddressCtrl$v$StreetebStNum", number, "AddressCtrl$v$StreetebStName", street);
				string back = Site.PostRule(client, ref at, dialog, "Button1", "Rule_AddAddrClick", "");
				return Regex.Match(back, "Continue: address key (\\d+)").Groups[1].Value;
			}
		}

		[Fact]
		public void J8_J9_ASearchListsTheAddressesOfTheCriteriaAndAClickedHitShowsItsDetail()
		{
			string street = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
			// Two addresses on one street, numbers 100 and 200, with keys returned in creation
			// order.
			string first = AddAddress(street, "100"), second = AddAddress(street, "200");
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Site.Get(client, Link(client, "Search addresses"), out at);
				string found = Site.PostRule(client, ref at, page, "btnSearch", "Search", "", "uccSearch$v$ebStName", street);
				// The search on the street name must list exactly these two keys, in this order.
				Assert.Equal(new[] { first, second }, Regex.Matches(found, "<tr data-key=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray());
				// Adding the street number 200 as a criterion must leave one row.
				string narrowed = Site.PostRule(client, ref at, found, "btnSearch", "Search", "", "uccSearch$v$ebStName", street, "uccSearch$v$ebStNum", "200");
				Assert.Single(Regex.Matches(narrowed, "<tr data-key=").Cast<Match>());

				// The grid's ShowDetail rule gets the row key as its argument; the detail control
				// must then show that row's number and street.
				string detail = Site.PostRule(client, ref at, narrowed, "grdResults", "ShowDetail", second);
				Assert.Matches("name=\"uccDetail\\$v\\$ebStNum\"[^>]*value=\"200\"", detail);
				Assert.Matches("name=\"uccDetail\\$v\\$ebStName\"[^>]*value=\"" + street + "\"", detail);
			}
		}
	
		/// <summary>A new service of the option at the address, its definition picked and loaded.</summary>
		private string NewService(HttpClient client, string address, string option, out Uri at)
		{
			string page = Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.ManageAddressServiceApplet&arg=0&arg=" + address, out at);
			page = Site.PostRule(client, ref at, page, "btnPopupServiceDefinition", "OnClickPopupServiceDefinition", "");
			page = Site.PostRule(client, ref at, page, "grdOptions", "Pick", option);
			return Site.PostRule(client, ref at, page, "btnLoadOrEditService", "OnClickLoadOrEditServiceDefinition", "");
		}

		[Fact]
		public void J13_AServiceAddedWithAPositionIsFoundWithItWhenReopened()
		{
			string street = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string address = AddAddress(street, "5");
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string water = NewService(client, address, "2", out at);
				// 0.8 is not an allowed value for option 2's first service field, so the save is
				// refused and stays on the page.
				string refused = Site.PostRule(client, ref at, water, "btnSave", "OnSaveAddressService", "", "UCCServiceField$v$ebServiceField1", "0.8");
				Assert.Contains("Not an allowed value", refused);
				// A new service starts with its definition's defaults: untouched, it saves them.
				water = NewService(client, address, "2", out at);
				Site.PostRule(client, ref at, water, "btnSave", "OnSaveAddressService", "");
				// A successful save goes back to Default.aspx.
				Assert.EndsWith("/Default.aspx", at.AbsolutePath);
				// The value stored for an untouched field is option 2's default, 0.75.
				Assert.Equal(0.75, Convert.ToDouble(m_site.Scalar("SELECT ServiceField1Value FROM AddressService WHERE Address = " + address)));

				string page = NewService(client, address, "6", out at);
				page = Site.PostRule(client, ref at, page, "btnAddServicePosition", "OnAddAddressServicePosition", "");
				Assert.Contains("/AddressServicePositionPopUp.aspx", at.ToString());
				// The position popup is saved with position 2 at this test's street number 5. The
				// save returns to the service page.
				page = Site.PostRule(client, ref at, page, "btnSaveSP", "OnSaveAddressServicePosition", "", "uccServicePos$v$ebPosition", "2",
					"uccServicePos$v$AddressCtrl$v$StreetebStNum", "5", "uccServicePos$v$AddressCtrl$v$StreetebStName", street);
				Assert.Contains("/ManageAddressServicePage.aspx", at.ToString());
				Assert.Contains("<td>0</td><td></td>", page);
				page = Site.PostRule(client, ref at, page, "btnSave", "OnSaveAddressService", "");
				Assert.EndsWith("/Default.aspx", at.AbsolutePath);
			}
			// MAX picks the service saved last, the option 6 one, assuming keys grow with each
			// insert.
			object service = m_site.Scalar("SELECT MAX(AddressServiceKey) FROM AddressService WHERE Address = " + address);
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				// A single `arg` with the service key reopens an existing service instead of
				// creating one.
				string reopened = Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.ManageAddressServiceApplet&arg=" + service, out at);
				Assert.Matches("value=\"SEWER CLEANING\"", reopened);
				// The saved position shows once in the grid with its address and its position
				// number 2.
				Assert.Single(Regex.Matches(reopened, "<td>5 " + street + "</td>").Cast<Match>());
				Assert.Contains("<td>2</td>", reopened);
			}
		}

		/// <summary>Opens the position of the number from the service's grid and saves it with the fields given.</summary>
		private string SavePosition(HttpClient client, ref Uri at, string page, string number, params string[] fields)
		{
			string row = Regex.Match(page, "<tr data-key=\"(\\d+)\"[^>]*><td>" + number + "</td>").Groups[1].Value;
			page = Site.PostRule(client, ref at, page, "UCCQuantityGarbageField$v$uccServicePosGrid$v$gdAddressServicePosition", "OnEditAddressServicePosition", row);
			return Site.PostRule(client, ref at, page, "btnSaveSP", "OnSaveAddressServicePosition", "", fields);
		}

		[Fact]
		public void J13_APositionMovedToAnotherAddressOpensAgainAndOneMovedOntoATakenPositionIsRefused()
		{
			string street = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8), other;
			// `moved` is a second address with number 6, made by the fixture; its street name
			// comes back through `other`.
			string address = AddAddress(street, "5"), moved = m_site.NewAddress("6", out other);
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = NewService(client, address, "6", out at);
				page = Site.PostRule(client, ref at, page, "btnAddServicePosition", "OnAddAddressServicePosition", "");
				page = Site.PostRule(client, ref at, page, "btnSaveSP", "OnSaveAddressServicePosition", "", "uccServicePos$v$ebPosition", "2",
					"uccServicePos$v$AddressCtrl$v$StreetebStNum", "5", "uccServicePos$v$AddressCtrl$v$StreetebStName", street);
				// Moves position 2 from this test's address to the other one.
				page = SavePosition(client, ref at, page, "2", "uccServicePos$v$AddressCtrl$v$StreetebStNum", "6", "uccServicePos$v$AddressCtrl$v$StreetebStName", other);
				// Saving with no fields reopens the moved position and saves it unchanged, which
				// must lead back to the service page.
				page = SavePosition(client, ref at, page, "2");
				Assert.Contains("/ManageAddressServicePage.aspx", at.ToString());
				Site.PostRule(client, ref at, page, "btnSave", "OnSaveAddressService", "");
				Assert.EndsWith("/Default.aspx", at.AbsolutePath);
			}
			object service = m_site.Scalar("SELECT MAX(AddressServiceKey) FROM AddressService WHERE Address = " + address);
			// Adds position 3 at the other address straight into the table, so editing it to 2
			// collides with the moved position 2 at that address.
			m_site.Scalar("INSERT INTO AddressServicePosition (AddressService, Address, Position, AssetType) VALUES (" + service + ", " + moved + ", 3, 14)");
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.ManageAddressServiceApplet&arg=" + service, out at);
				// Renumbering position 3 to 2 breaks the table's unique constraint. The popup
				// stays open and shows the database error.
				page = SavePosition(client, ref at, page, "3", "uccServicePos$v$ebPosition", "2");
				Assert.Contains("/AddressServicePositionPopUp.aspx", at.ToString());
				Assert.Contains("UNIQUE constraint failed", page);
			}
		}

		[Fact]
		public void J14_AnAssetPositionAddedAtAnAddressShowsWhenReopened()
		{
			string address = AddAddress("Test" + Guid.NewGuid().ToString("N").Substring(0, 8), "7");
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.AddressPositionPopupApplet&arg=" + address, out at);
				// DefaultSaveRule saves a new asset position for the address with asset type 10,
				// one position and a map number.
				Site.PostRule(client, ref at, page, "btnSave", "DefaultSaveRule", "", "ddbAssetType", "10", "ebPositions", "1", "ebMapNum", "M-7");
				Assert.EndsWith("/Default.aspx", at.AbsolutePath);
			}
			// The key of the location just saved is read from the database, since the page doesn't
			// show it.
			object position = m_site.Scalar("SELECT AssetLocationKey FROM AssetLocation WHERE Address = " + address);
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				// Reopening with the location key first and the address second must show the saved
				// map number.
				string reopened = Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.AddressPositionPopupApplet&arg=" + position + "&arg=" + address, out at);
				Assert.Matches("name=\"ebMapNum\"[^>]*value=\"M-7\"", reopened);
			}
		}
	}
}
