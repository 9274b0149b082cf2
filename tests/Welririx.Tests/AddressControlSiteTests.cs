/*
 * Drives the host form on the AU site over HTTP. Each test fetches the form through Applet.ashx,
 * naming the address applet kind as its argument, then posts rules with field values and reads
 * back the lines the form shows. AddSimpleAddress is the shared setup: it validates an AddrOnly
 * form, expects the validation dialog, adds the address there and parses the key from the form's
 * Continue line. Street names get a random suffix, so tests that share the site's database only
 * match their own rows.
 */
using System;
using System.Net;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Welririx.Tests
{
	/// <summary>The address control's other kinds in the host form, on the AU locale (the simple entry is AU and NZ only).</summary>
	[Collection("AUSite")]
	public class AddressControlSiteTests
	{
		private readonly AUSite m_site;
		public AddressControlSiteTests(AUSite site) { m_site = site; }

		private string Form(HttpClient client, string kind, out Uri at)
		{
			// The kind goes in as the applet argument, and extra arguments can be appended to it;
			// at receives the URL that was reached, which PostRule then carries forward by ref.
			return Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Stubs.HostFormApplet&arg=" + kind, out at);
		}

		/// <summary>Validates a simple street address through Select Address and Add; the form's key.</summary>
		private int AddSimpleAddress(string street, string number)
		{
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string form = Form(client, "AddrOnly", out at);
				string dialog = Site.PostRule(client, ref at, form, "btnValidate", "Validate", "", "AddressCtrl$v$StreetebStNum", number, "AddressCtrl$v$StreetebStName", street);
				Assert.Contains("/AddressValid.aspx?aid=", at.ToString());
				string back = Site.PostRule(client, ref at, dialog, "Button1", "Rule_AddAddrClick", "");
				// HostFormApplet.Continue writes "Continue: address key N" with the child's key,
				// so the key is read from that text.
				return int.Parse(Regex.Match(back, "Continue: address key (\\d+)").Groups[1].Value);
			}
		}

		/// <summary>
		/// Eight hex characters of a new Guid make the street unique for each call.
		/// </summary>
		private static string Street() { return "Test" + Guid.NewGuid().ToString("N").Substring(0, 8); }

		[Fact]
		public void J4_ASimpleStreetAddressIsAddedThroughSelectAddressAndTheFormGetsContinue()
		{
			// Per the FindUniqueAddr test, a key of 1 is what it leaves when no single address
			// matches, so requiring more than 1 rules that case out.
			Assert.True(AddSimpleAddress(Street(), "7") > 1);
		}

		[Fact]
		public void J3_ACompactSearchListsTheAddressesThatMatchTheFieldsInTheForm()
		{
			string street = Street();
			AddSimpleAddress(street, "1");
			AddSimpleAddress(street, "2");
			// An expired version on the same street is left out.
			m_site.Scalar("INSERT INTO Address (Type, StreetNumber, StreetName, IsCurrent, ExpireDate) VALUES ('A', '3', '" + street + "', 'N', '2020-01-01')");
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string form = Form(client, "Compact", out at);
				string both = Site.PostRule(client, ref at, form, "AddressCtrl$v$StreetebStName", "OnChangeOfAnyField", "", "AddressCtrl$v$StreetebStName", street);
				// Only the street is filled here, so both numbers 1 and 2 match.
				Assert.Contains("PerformAddrSearchComplete: 2 rows", both);
				// Adding number 2 narrows the search to the one address.
				string one = Site.PostRule(client, ref at, both, "AddressCtrl$v$StreetebStNum", "OnChangeOfAnyField", "", "AddressCtrl$v$StreetebStName", street, "AddressCtrl$v$StreetebStNum", "2");
				Assert.Contains("PerformAddrSearchComplete: 1 rows", one);
				// The grid rows are rendered with data-key attributes; exactly one row proves the
				// grid itself was filled, not just the count line.
				Assert.Single(Regex.Matches(one, "<tr data-key=").Cast<Match>());
			}
		}

		[Fact]
		public void J5_TheReadOnlyControlShowsTheFieldsOfTheAddressItIsGiven()
		{
			string street = Street();
			int key = AddSimpleAddress(street, "9");
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				// The key is appended as a second argument; with a key in state the page binds the
				// control to AddressKey as STREETGISONLY.
				string form = Form(client, "AddrOnlyReadOnly&arg=" + key, out at);
				// The saved street and number must come back as the field values, rendered
				// disabled.
				Assert.Matches("name=\"AddressCtrl\\$v\\$StreetebStName\"[^>]*value=\"" + street + "\" disabled", form);
				Assert.Matches("name=\"AddressCtrl\\$v\\$StreetebStNum\"[^>]*value=\"9\" disabled", form);
			}
		}
	}
}
