/*
 * These tests exercise the applet runtime in two ways: directly, and through a running site over
 * HTTP. CounterApplet keeps Count in its state bag: RetrieveStateSettings reads it back when the
 * applet loads, and SaveStateSettings writes it before the base save. RuntimeTests starts that
 * applet, reloads it by instance id, runs rules by name and checks that a thrown exception comes
 * back as a failed Result. SiteTests share the "Site" fixture, which is a started site. They fetch
 * pages with a client that keeps cookies, post rules the way the page's wxPost does, and read the
 * grid rows out of the returned HTML.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Welririx.Core;
using Welririx.UI.Web;
using Xunit;

namespace Welririx.Tests
{
	/// <summary>An applet that keeps a counter in its state bag.</summary>
	public class CounterApplet : VisualApplet
	{
		/// <summary>
		/// Between a retrieve and a save this is a plain field; only RetrieveStateSettings and
		/// SaveStateSettings tie it to the state bag.
		/// </summary>
		public int Count;
		public override Result InitView() { return SetViewPage("~/Counter.aspx"); }
		/// <summary>
		/// With no keys this adds 1. Otherwise it casts the first key to int, so an Invoke with { 5
		/// } adds 5.
		/// </summary>
		public Result Rule_Add(params object[] keys) { Count += keys.Length == 0 ? 1 : (int)keys[0]; return Result.Success; }
		/// <summary>
		/// Throws so that a test can see how Invoke reports an exception raised inside a rule.
		/// </summary>
		public Result Rule_Fail() { throw new InvalidOperationException("broken"); }
		/// <summary>
		/// The test calls this to persist state as the end of a request would, with final set to
		/// true.
		/// </summary>
		public void EndRequest() { SaveStateSettings(true); }
		protected override Result RetrieveStateSettings()
		{
			// The base retrieval runs first, and only then is Count read from the value saved
			// under "Count". The unboxing cast needs that value to be an int.
			Result result = base.RetrieveStateSettings();
			Count = (int)GetStateValue("Count");
			return result;
		}
		protected override void SaveStateSettings(bool final)
		{
			// Count goes into the bag before the base save, so the save made with final set to
			// true includes it.
			SaveStateValue("Count", Count);
			base.SaveStateSettings(final);
		}
	}

	public class RuntimeTests
	{
		[Fact]
		public void StateSavedBySaveStateSettingsIsWhatTheNextRequestRetrieves()
		{
			VisualApplet started;
			Assert.True(AppletRuntime.Start(typeof(CounterApplet).FullName, null, null, null, out started).IsSuccess);
			// Start leaves the runtime's Redirect pointing at the view page, with the instance id
			// passed as aid.
			Assert.EndsWith("~/Counter.aspx?aid=" + started.VContext.InstanceId, AppletRuntime.Redirect);
			// The same instance is loaded twice. The first load sees 0, adds 5 and saves through
			// EndRequest. The second load sees 5, which proves the saved state is what Load
			// retrieves.
			for (int request = 1; request <= 2; request++)
			{
				VisualApplet applet;
				Assert.True(AppletRuntime.Load((string)started.VContext.InstanceId, out applet).IsSuccess);
				// Load builds a new object each time, so the Count it shows comes from stored
				// state and not from the started instance.
				Assert.NotSame(started, applet);
				Assert.Equal(request == 1 ? 0 : 5, ((CounterApplet)applet).Count);
				Assert.True(AppletRuntime.Invoke(applet, "Rule_Add", new object[] { 5 }).IsSuccess);
				if (request == 1)
					((CounterApplet)applet).EndRequest();
			}
		}

		[Fact]
		public void ARuleThatThrowsComesBackAsAnError()
		{
			VisualApplet applet;
			AppletRuntime.Start(typeof(CounterApplet).FullName, null, null, null, out applet);
			Result failed = AppletRuntime.Invoke(applet, "Rule_Fail", new object[0]);
			// Invoke does not let the exception escape; the failed Result's Description carries
			// its message.
			Assert.True(failed.HasFailed);
			Assert.Contains("broken", failed.Description);
		}
	}

	[Collection("Site")]
	public class SiteTests
	{
		private readonly Site m_site;
		public SiteTests(Site site) { m_site = site; }

		private static string[] IndexRows(string html)
		{
			// Returns the HTML-decoded data-key of every table row, in page order.
			return Regex.Matches(html, "<tr data-key=\"([^\"]*)\"").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
		}

		[Fact]
		public void J1_BrowseUSStreetsByIndex()
		{
			// One index row per letter plus "#": 27 keys in this order.
			string[] expected = "#ABCDEFGHIJKLMNOPQRSTUVWXYZ".Select(c => c.ToString()).ToArray();
			using (HttpClient client = m_site.NewClient())
			{
				Uri at;
				string start = Site.Get(client, m_site.BaseUrl + "Default.aspx", out at);
				// The link is found by its visible text and decoded because the href is
				// HTML-encoded in the page.
				string link = WebUtility.HtmlDecode(Regex.Match(start, "href=\"([^\"]*)\">Browse US streets by index").Groups[1].Value);
				string page = Site.Get(client, m_site.BaseUrl + link, out at);
				Assert.Contains("/AddrUSManage.aspx?aid=", at.ToString());
				Assert.Equal(expected, IndexRows(page));

				// Posts OnIndexSelect with "K", as if sent from grdIndex. The grid keeps all 27
				// rows, marks K as selected and shows no message.
				string after = Site.PostRule(client, at, page, "grdIndex", "OnIndexSelect", "K");
				Assert.Equal(expected, IndexRows(after));
				Assert.Contains("<tr data-key=\"K\" class=\"selected\"", after);
				Assert.DoesNotContain("wx-message", after);

				// An unknown rule name is reported in the page, with its quotes encoded as &#39;.
				string missing = Site.PostRule(client, at, page, "grdIndex", "NoSuchRule", "");
				Assert.Contains("&#39;NoSuchRule&#39; is not a rule of AddrUSManageApplet.", missing);

				// Another browser session has its own applets: this one's id means nothing there.
				using (HttpClient other = m_site.NewClient())
					Assert.Contains("has ended or its session has expired", Site.Get(other, at.ToString(), out at));
			}
		}

		[Fact]
		public async System.Threading.Tasks.Task LauncherShowsAnUnknownMonikerAsAnError()
		{
			using (HttpClient client = m_site.NewClient())
			{
				// The launcher answers an unknown moniker with 404 and an explanatory body.
				HttpResponseMessage response = await client.GetAsync(m_site.BaseUrl + "Applet.ashx?moniker=Welririx.Property.NoSuchApplet");
				Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
				Assert.Contains("No applet is known by the moniker", await response.Content.ReadAsStringAsync());
			}
		}
	}
}
