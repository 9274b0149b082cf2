/*
 * TestDatabase gives each test a SQLite-style file database in the temp folder, built from the
 * schema file found by walking up to the solution directory. It points the static DataProvider
 * paths and the factory's address locale at it, and deletes the file on Dispose. Because those
 * settings are static, every class using TestDatabase joins the "Database" collection, which
 * disables parallel runs. DataTests checks loading a key that has no row, and that a search built
 * from filled fields sends its values as parameters.
 */
using System;
using System.IO;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Property;
using Xunit;

namespace Welririx.Tests
{
	/// <summary>A database of its own for each test, made from src/App_Data/schema.sql; the tests that use one run one at a time.</summary>
	public sealed class TestDatabase : IDisposable
	{
		/// <summary>
		/// A GUID in the file name keeps each test's database apart from every other.
		/// </summary>
		private readonly string m_path = Path.Combine(Path.GetTempPath(), "welririx-" + Guid.NewGuid().ToString("N") + ".db");

		public TestDatabase()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries to the folder holding Welririx.sln. If no ancestor
			// has it, dir ends as null and Path.Combine throws.
			while (!File.Exists(Path.Combine(dir, "Welririx.sln")))
				dir = Path.GetDirectoryName(dir);
			DataProvider.SchemaPath = Path.Combine(dir, "src", "App_Data", "schema.sql");
			DataProvider.DatabasePath = m_path;
			ComponentFactory.AddressLocale = "US";
		}

		/// <summary>
		/// Saves a US address with only a street and a city, and asserts that the save succeeded.
		/// </summary>
		public static IUSAddress NewAddress(string streetName, string city)
		{
			IUSAddress address = (IUSAddress)ComponentFactory.Create("Welririx.Property.Address");
			address.StreetName = streetName;
			address.City = city;
			Assert.True(address.Add().IsSuccess);
			return address;
		}

		public void Dispose() { File.Delete(m_path); }
	}

	[CollectionDefinition("Database", DisableParallelization = true)]
	public class DatabaseCollection { }

	[Collection("Database")]
	public class DataTests : IDisposable
	{
		private readonly TestDatabase m_database = new TestDatabase();

		public void Dispose() { m_database.Dispose(); }

		[Fact]
		public void LoadingAKeyWithNoRowAnswersSuccessWithNoDataFound()
		{
			IAddress address = (IAddress)ComponentFactory.Create("Welririx.Property.Address");
			// 4242 is a key no fresh database holds.
			address.AddressKey = 4242;

			Result result = address.LoadByKey();

			Assert.True(result.IsSuccess);
			Assert.True(result.IsNoDataFound);
		}

		[Fact]
		public void SearchFromFilledFieldsFindsOnlyTheRowsMatchingEveryFieldWithValuesAsParameters()
		{
			TestDatabase.NewAddress("Main", "Springfield");
			// The apostrophe in "O'Brien" would break SQL built by pasting the value in.
			TestDatabase.NewAddress("O'Brien", "Shelbyville");
			IAddress wanted = TestDatabase.NewAddress("O'Brien", "Springfield");
			IUSAddress search = (IUSAddress)ComponentFactory.Create("Welririx.Property.Address");
			search.StreetName = "O'Brien";
			search.City = "Springfield";
			DBOperativeCollection select = new DBOperativeCollection();
			DBOperativeCollection where = new DBOperativeCollection();
			DBOperativeCollection order = new DBOperativeCollection();
			Assert.True(search.GetSearchParams("Property", "Address", select, where, order, false, false).IsSuccess);

			SqlBuilder query = new SqlBuilder(DataProvider.Default);
			query.InitializeQuery();
			query.SetAllSelectColumns(select);
			query.SetAllWhereOperatives(where);
			DataSetPager pager = null;
			string sql = null;
			Result result = query.ExecuteSql(null, null, ref pager, ref sql);

			Assert.True(result.IsSuccess, result.Description);
			Assert.Equal(2, where.Count);
			// The two filled fields give two where operatives. "Brien" missing from the SQL text
			// shows the values went as parameters, and only the row matching both fields comes
			// back.
			Assert.DoesNotContain("Brien", sql);
			Assert.Single(pager.Tables[0].Rows);
			Assert.Equal(wanted.AddressKey, ServerApplication.GetInt(pager.Tables[0].Rows[0][0]));
		}
	}
}
