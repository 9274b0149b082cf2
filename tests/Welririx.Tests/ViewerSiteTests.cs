/*
 * These tests walk journeys through the address viewer on the running site. Each test makes its
 * own rows through Site.NewAddress and Site.Scalar, on a street with a unique generated name, and
 * opens the viewer through the launcher. Rules are posted with "ref at", so each post goes to
 * wherever the previous one landed after redirects. Results are checked in the rendered HTML and,
 * through Scalar, in the database. Some tests then open a new client, a new session, to confirm
 * that a change was stored and not just held in session state.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Welririx.Tests
{
	[Collection("Site")]
	public class ViewerSiteTests
	{
		private readonly Site m_site;
		public ViewerSiteTests(Site site) { m_site = site; }

		/// <summary>
		/// Opens the viewer through the launcher with the address key as arg; at receives the final
		/// URL after redirects.
		/// </summary>
		private string Viewer(HttpClient client, string key, out Uri at)
		{
			return Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.AddressViewerApplet&arg=" + key, out at);
		}

		/// <summary>
		/// Finds the full client id of a control whose id ends with the given id, from its encoded
		/// wxPost('…') call. Ids inside containers carry a prefix, so tests look them up. If
		/// nothing matches, the result is an empty string.
		/// </summary>
		private static string Source(string html, string id)
		{
			return Regex.Match(html, "wxPost\\(&#39;([^&]*" + id + ")&#39;").Groups[1].Value;
		}

		[Fact]
		public void J11_TheViewerShowsASavedAddressWithItsInfoTabAndKeepsAnUpdatedCity()
		{
			string street;
			string key = m_site.NewAddress("12", out street);
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Viewer(client, key, out at);
				Assert.Contains("/AddrUSViewer.aspx", at.ToString());
				// The street is used inside a regex; NewAddress makes it "Test" plus hex digits,
				// so no characters need escaping.
				Assert.Matches("id=\"ebStName\" value=\"" + street + "\"", page);
				Assert.Matches("id=\"[^\"]*ebVersion\" value=\"1\"", page);
				// Posts UpdateRule with a new city and an empty management group field. The later
				// check uses a new session, so the city must come from storage.
				Site.PostRule(client, ref at, page, "btnUpdate", "UpdateRule", "", "ebCity", "Shelbyville", "tbInfo$v$ebManagementGroupId", "");
			}
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				Assert.Matches("id=\"ebCity\" value=\"Shelbyville\"", Viewer(client, key, out at));
			}
		}

		[Fact]
		public void J11_WithoutTheBillingLicenceTheServicesTabIsRemoved()
		{
			string street;
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Viewer(client, m_site.NewAddress("3", out street), out at);
				// The positions tab is rendered while the services tab's rule does not appear on
				// the page.
				Assert.Contains("Rule_TabSwapPositions", page);
				Assert.DoesNotContain("Rule_TabSwapServices", page);
			}
		}

		[Fact]
		public void J11_ANewVersionRetiresTheOldOneAndIsShown()
		{
			string street;
			string key = m_site.NewAddress("14", out street);
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Viewer(client, key, out at);
				// Asks for a new version, then confirms with "Yes" through a post that has no
				// source control; the page then shows version 2.
				page = Site.PostRule(client, ref at, page, "cmdCreateNewVersion", "CreateNewVersionRule", "");
				page = Site.PostRule(client, ref at, page, "", "CreateNewVersionCanceledRule", "Yes");
				Assert.Matches("id=\"[^\"]*ebVersion\" value=\"2\"", page);
			}
			// NewAddress set AddressID to AddressKey, so the new version shares AddressID = key.
			// The old row is no longer current and version 2 is.
			Assert.Equal("N", m_site.Scalar("SELECT IsCurrent FROM Address WHERE AddressKey = " + key));
			Assert.Equal("Y", m_site.Scalar("SELECT IsCurrent FROM Address WHERE AddressID = " + key + " AND Version = 2"));
		}

		[Fact]
		public void J15_ALienOpenedFromTheLiensTabWalksTheLiensAndKeepsASavedResolution()
		{
			string street;
			string key = m_site.NewAddress("16", out street);
			// Two liens on the address: F-1 has no resolution, and F-2 is already resolved by a
			// clerk.
			string first = m_site.Scalar("INSERT INTO AddressLien (Address, FilingNumber) VALUES (" + key + ", 'F-1'); SELECT last_insert_rowid();").ToString();
			string second = m_site.Scalar("INSERT INTO AddressLien (Address, FilingNumber, ResolvedBy, ResolvedDateTime) VALUES (" + key
				+ ", 'F-2', 'CLERK', '2025-05-01'); SELECT last_insert_rowid();").ToString();
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Viewer(client, key, out at);
				page = Site.PostRule(client, ref at, page, "tabViewer", "Rule_TabSwapLien", "tbLiens");
				// OpenZoom on the lien grid with F-1's key moves to the lien info viewer for that
				// lien, showing its address.
				page = Site.PostRule(client, ref at, page, Source(page, "grdAddrLien"), "OpenZoom", first);
				Assert.Contains("/AddressLienInfoViewer.aspx", at.ToString());
				Assert.Matches("id=\"ebFilingNo\" value=\"F-1\"", page);
				Assert.Matches("id=\"uccAddress_v_StreetebStName\" value=\"" + street + "\"", page);
				// The resolution box is disabled for F-1; btnNext then moves to F-2, where PAID is
				// saved.
				Assert.Matches("id=\"ebResolution\"[^>]*disabled", page);
				page = Site.PostRule(client, ref at, page, "btnNext", "InfoNext", "");
				Assert.Matches("id=\"ebFilingNo\" value=\"F-2\"", page);
				Assert.Matches("id=\"uccAddress_v_StreetebStName\" value=\"" + street + "\"", page);
				Site.PostRule(client, ref at, page, "btnSave", "OnClickSaveResolution", "", "ebResolution", "PAID");
			}
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				// A new session opens F-2 directly, so PAID must have been stored.
				string reopened = Site.Get(client, m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.AddressLienInfoViewerApplet&arg=" + second, out at);
				Assert.Matches("id=\"ebResolution\" value=\"PAID\"", reopened);
			}
		}

		[Fact]
		public void J15_WithoutTheBillingLicenceTheLiensTabSavesAResolutionWithoutItsChecksAndDeletes()
		{
			string street;
			string key = m_site.NewAddress("18", out street);
			string lien = m_site.Scalar("INSERT INTO AddressLien (Address, FilingNumber) VALUES (" + key + ", 'F-3'); SELECT last_insert_rowid();").ToString();
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Viewer(client, key, out at);
				page = Site.PostRule(client, ref at, page, "tabViewer", "Rule_TabSwapLien", "tbLiens");
				string grid = Source(page, "grdAddrLien");
				// A post with an empty rule name and the argument "edit:" plus the lien key puts
				// that row into edit mode. The next post sends the edited resolution under the
				// grid's own field name.
				page = Site.PostRule(client, ref at, page, grid, "", "edit:" + lien);
				page = Site.PostRule(client, ref at, page, grid, "AddrEditLienRule", lien, grid + "$edit$alvtResolution", "PAID");
				Assert.DoesNotContain("wx-message", page);
				// Resolution comes back from Scalar as a string and COUNT(*) as a long, hence 0L
				// below.
				Assert.Equal("PAID", m_site.Scalar("SELECT Resolution FROM AddressLien WHERE LienKey = " + lien));
				Site.PostRule(client, ref at, page, grid, "AddrDeleteLienRule", lien);
			}
			// The delete posted last must have removed the lien row.
			Assert.Equal(0L, m_site.Scalar("SELECT COUNT(*) FROM AddressLien WHERE LienKey = " + lien));
		}

		[Fact]
		public void J12_ARelationshipCreatedIsListedItsUpdateReplacesItAndItsDeleteRemovesIt()
		{
			string street, other;
			string key = m_site.NewAddress("20", out street), to = m_site.NewAddress("22", out other);
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string page = Viewer(client, key, out at);
				page = Site.PostRule(client, ref at, page, "tabViewer", "Rule_TabSwapRelationships", "tbRelationships");
				// Updating before any relationship is selected must not produce a message.
				page = Site.PostRule(client, ref at, page, "btnUpdateRelationship", "UpdateRelationship", "");
				Assert.DoesNotContain("wx-message", page);
				page = Site.PostRule(client, ref at, page, "btnNewRelationship", "CreateNewRelationship", "");
				Assert.Contains("/CreateRelationship.aspx", at.ToString());
				// Adds a destination address: search on the other street, pick it in Grid1 by its
				// key, then save with PAR and CHD as the two roles.
				page = Site.PostRule(client, ref at, page, "btnAddAddress", "OnAddAddress", "");
				page = Site.PostRule(client, ref at, page, "btnSearch", "Rule_Search", "", "uccSearch$v$ebStName", other);
				page = Site.PostRule(client, ref at, page, Source(page, "Grid1"), "Rule_SelectInGrid", to);
				page = Site.PostRule(client, ref at, page, "btnSave", "UpdateRelationship", "", "ddSourceRelationship", "PAR", "ddDestinationRelationship", "CHD");
				Assert.Contains("/AddrUSViewer.aspx", at.ToString());
				// The new row lists the roles around the destination's display text: number,
				// street, city, state.
				Assert.Contains("<td>PAR</td><td>22 " + other + " Springfield IL</td><td>CHD</td>", page);
				string relationship = m_site.Scalar("SELECT AddressRelationshipKey FROM AddressRelationship WHERE Source = " + key + " AND Destination = " + to).ToString();

				string grid = Source(page, "gdRelationships");
				// Selecting the row with an empty rule name makes btnUpdateRelationship open the
				// US update page.
				page = Site.PostRule(client, ref at, page, grid, "", relationship);
				page = Site.PostRule(client, ref at, page, "btnUpdateRelationship", "UpdateRelationship", "");
				Assert.Contains("/UpdateRelationshipUS.aspx", at.ToString());
				page = Site.PostRule(client, ref at, page, "btnSave", "UpdateRelationship", "", "ddSourceRelationship", "ADJ", "ddDestinationRelationship", "ADJ");
				Assert.Equal("ADJ", m_site.Scalar("SELECT DestinationRelationship FROM AddressRelationship WHERE AddressRelationshipKey = " + relationship));
				// Still one relationship from this source: the update replaced the row rather than
				// adding one.
				Assert.Equal(1L, m_site.Scalar("SELECT COUNT(*) FROM AddressRelationship WHERE Source = " + key));

				Site.PostRule(client, ref at, page, grid, "DeleteRelationship", relationship);
			}
			// After the delete posted from the grid, no relationship from this source remains.
			Assert.Equal(0L, m_site.Scalar("SELECT COUNT(*) FROM AddressRelationship WHERE Source = " + key));
		}
	}
}
