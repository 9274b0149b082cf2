using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections.Generic;
using Xunit;

// The sites share one database, and tests read its newest rows: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welririx.Tests
{
	/// <summary>The site as the README starts it (start.sh, already built), on a port of its own; the locale of web.config unless given.</summary>
	public class Site : IDisposable
	{
		public readonly string Root;
		public readonly string BaseUrl;
		private readonly System.Diagnostics.Process m_process;
		private readonly string m_port;
		private readonly string m_locale;

		public Site() : this(null) { }

		protected Site(string locale)
		{
			m_locale = locale;
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "Welririx.sln")))
				dir = Path.GetDirectoryName(dir);
			Root = dir;
			m_port = (18000 + new Random(Guid.NewGuid().GetHashCode()).Next(1000)).ToString();
			BaseUrl = "http://127.0.0.1:" + m_port + "/";
			m_process = Run("start.sh");
			using (HttpClient client = NewClient())
			{
				for (int i = 0; i < 90; i++)
				{
					try { if (client.GetAsync(BaseUrl + "Default.aspx").Result.IsSuccessStatusCode) return; }
					catch (AggregateException) { }
					Thread.Sleep(1000);
				}
			}
			throw new InvalidOperationException("The site did not start.");
		}

		private System.Diagnostics.Process Run(string args)
		{
			ProcessStartInfo info = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh") + (args == "start.sh" ? "" : " " + args)) { UseShellExecute = false };
			info.EnvironmentVariables["PORT"] = m_port;
			info.EnvironmentVariables["NO_BUILD"] = "1";
			if (m_locale != null)
				info.EnvironmentVariables["ADDRESS_LOCALE"] = m_locale;
			return System.Diagnostics.Process.Start(info);
		}

		/// <summary>A browser session of its own: cookies and redirects.</summary>
		public HttpClient NewClient()
		{
			return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true, UseProxy = false }) { Timeout = TimeSpan.FromSeconds(120) };
		}

		/// <summary>Posts the page's form back as wxPost(source, rule, arg) does, with the given field values (name, value …); page becomes where the browser ends up.</summary>
		public static string PostRule(HttpClient client, ref Uri page, string html, string source, string rule, string arg, params string[] fields)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
				form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
			form["__WXSOURCE"] = source;
			form["__WXRULE"] = rule;
			form["__WXARG"] = arg;
			for (int i = 0; i < fields.Length; i += 2)
				form[fields[i]] = fields[i + 1];
			HttpResponseMessage response = client.PostAsync(page, new FormUrlEncodedContent(form)).Result;
			page = response.RequestMessage.RequestUri;
			return response.Content.ReadAsStringAsync().Result;
		}

		/// <summary>The first value a query of the site's database gives.</summary>
		public object Scalar(string sql)
		{
			using (Mono.Data.Sqlite.SqliteConnection db = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(Root, "src", "App_Data", "welririx.db")))
			{
				db.Open();
				using (Mono.Data.Sqlite.SqliteCommand command = new Mono.Data.Sqlite.SqliteCommand(sql, db))
					return command.ExecuteScalar();
			}
		}

		/// <summary>A saved US address on a street of its own; its key.</summary>
		public string NewAddress(string number, out string street)
		{
			street = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
			return Scalar("INSERT INTO Address (Type, StreetNumber, StreetName, City, State) VALUES ('A', '" + number + "', '" + street
				+ "', 'Springfield', 'IL'); UPDATE Address SET AddressID = AddressKey WHERE AddressID = 0; SELECT last_insert_rowid();").ToString();
		}

		public static string Get(HttpClient client, string url, out Uri at)
		{
			HttpResponseMessage response = client.GetAsync(url).Result;
			at = response.RequestMessage.RequestUri;
			return response.Content.ReadAsStringAsync().Result;
		}

		/// <summary>Posts the page's form back as wxPost(source, rule, arg) does.</summary>
		public static string PostRule(HttpClient client, Uri page, string html, string source, string rule, string arg)
		{
			return PostRule(client, ref page, html, source, rule, arg);
		}

		public void Dispose()
		{
			Run("stop").WaitForExit();
			m_process.WaitForExit(10000);
		}
	}

	[CollectionDefinition("Site")]
	public class SiteCollection : ICollectionFixture<Site> { }

	/// <summary>The site started for the AU locale.</summary>
	public class AUSite : Site
	{
		public AUSite() : base("AU") { }
	}

	[CollectionDefinition("AUSite")]
	public class AUSiteCollection : ICollectionFixture<AUSite> { }
}
