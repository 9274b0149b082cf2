/*
 * These tests check the address search applets against a test database. The "Database" collection
 * provides that database, and it is disposed after each test. A US search applet is built inside a
 * container with the ID "uccSearch". Criteria come either from the applet's Address component or
 * from posted control values. Found runs DoSearch and returns the sorted address keys. Other tests
 * call GetSearchParams directly and inspect the single condition it produces, and one checks the
 * error code of a detail applet bound to the wrong type.
 */
using System.Collections;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Property;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Xunit;

namespace Welririx.Tests
{
	[Collection("Database")]
	public class SearchTests : System.IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance of the class per test, so each test gets a new TestDatabase
		/// and Dispose runs after each one.
		/// </summary>
		private readonly TestDatabase m_database = new TestDatabase();

		public void Dispose() { m_database.Dispose(); }

		private static VisualApplet SearchApplet()
		{
			VisualApplet search;
			// The container ID "uccSearch" becomes the prefix of posted control names, as in
			// uccSearch_v_ebLinkedParcelID below.
			AppletRuntime.Create(typeof(AddrUSBrowserSearchApplet).FullName, null, null, out search);
			((ContainedVisualApplet)search).InitViewEx(null, new UserControlContainer { ID = "uccSearch" });
			return search;
		}

		private static int[] Found(VisualApplet search)
		{
			DataSetPager data;
			Assert.True(((BrowserSearchApplet)search).DoSearch(out data).IsSuccess);
			// Keys are sorted ascending, so the assertions do not depend on the order in which
			// rows come back.
			return data.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => System.Convert.ToInt32(r["Address.AddressKey"])).OrderBy(k => k).ToArray();
		}

		[Fact]
		public void ThePostedCriteriaFindTheAddressesTheyName()
		{
			// Three addresses are on Oak: oak1; oak2, number 2, linked to parcel 2; and corner, by
			// its second street. One more is only on Elm.
			IUSAddress oak1 = TestDatabase.NewAddress("Oak", "Springfield");
			IUSAddress oak2 = (IUSAddress)ComponentFactory.Create("Welririx.Property.Address");
			oak2.StreetNumber = "2";
			oak2.StreetName = "Oak";
			oak2.City = "Springfield";
			IAddressParcelLink link = ComponentFactory.Create<IAddressParcelLink>();
			link.Parcel = ComponentFactory.Create<IParcel>();
			link.Parcel.ParcelKey = 2;
			oak2.AddressParcelLinks.Add(link);
			// Set before Add; the later search by parcel ID finding oak2 depends on its link being
			// saved with it.
			oak2.ProcessCollectionsRecursively = true;
			Assert.True(oak2.Add().IsSuccess);
			TestDatabase.NewAddress("Elm", "Springfield");
			// On Elm, at its corner with Oak: found by its second street, but only where the other criteria hold.
			IUSAddress corner = (IUSAddress)ComponentFactory.Create("Welririx.Property.Address");
			corner.StreetName = "Elm";
			((Address)corner).Street2Name = "Oak";
			corner.City = "Springfield";
			Assert.True(corner.Add().IsSuccess);

			VisualApplet search = SearchApplet();
			IUSAddress criteria = (IUSAddress)search.CompList.GetByID("Address");
			criteria.StreetName = "Oak";
			// StreetName "Oak" alone finds all three, corner included through Street2Name. Adding
			// StreetNumber "2" leaves only oak2, since corner has no number.
			Assert.Equal(new[] { oak1.AddressKey, oak2.AddressKey, corner.AddressKey }, Found(search));
			criteria.StreetNumber = "2";
			Assert.Equal(new[] { oak2.AddressKey }, Found(search));

			// A new applet drops the earlier criteria, so only the posted parcel ID applies, and
			// it finds oak2 alone.
			search = SearchApplet();
			search.VContext.ControlValues["uccSearch_v_ebLinkedParcelID"] = "P-1001";
			Assert.Equal(new[] { oak2.AddressKey }, Found(search));
		}

		[Fact]
		public void CriteriaGivenByControlIdBecomeExactlyTheirConditions()
		{
			DBOperativeCollection where = new DBOperativeCollection();
			// One prefixed control name with "Main" and one empty value: the empty value adds no
			// condition, so exactly one Like condition on Address.StreetName results.
			Hashtable posted = new Hashtable { { "SearchEdit_ebStName", "Main" }, { "ebStNum", "" } };
			((BrowserSearchApplet)SearchApplet()).GetSearchParams(posted.GetEnumerator(), "Property", "Address", null, where, null, false);
			IDOperativeByCommonID condition = (IDOperativeByCommonID)Assert.Single(where.Cast<object>());
			Assert.Equal(new object[] { "Address.StreetName", ComparisonOperator.Like, "Main" }, new object[] { condition.QualifiedCommonID, condition.Operator, condition.Value });
		}

		[Fact]
		public void TheJPNameBoxRenamedForManualSearchIsACriterion()
		{
			// The locale is set to JP before the applet is created and restored before the
			// assertions, so a failed assertion does not leave later tests on JP.
			ComponentFactory.AddressLocale = "JP";
			VisualApplet search;
			AppletRuntime.Create(typeof(AddrJPBrowserSearchApplet).FullName, null, null, out search);
			DBOperativeCollection where = new DBOperativeCollection();
			// In the JP applet the posted name ebNameId maps to Address.LastNameFirstNameTitle.
			Hashtable posted = new Hashtable { { "ebNameId", "Tanaka" } };
			((BrowserSearchApplet)search).GetSearchParams(posted.GetEnumerator(), "Property", "Address", null, where, null, false);
			ComponentFactory.AddressLocale = "US";
			IDOperativeByCommonID condition = (IDOperativeByCommonID)Assert.Single(where.Cast<object>());
			Assert.Equal("Address.LastNameFirstNameTitle", condition.QualifiedCommonID);
		}

		[Fact]
		public void ASearchOfAContainingComponentWithoutAnAddressAsksForNothing()
		{
			VisualApplet search;
			AppletRuntime.Create(typeof(AddrUSBrowserSearchApplet).FullName, null, null, out search);
			((ContainedVisualApplet)search).InitViewEx(null, new UserControlContainer { ID = "uccSearch", Bind = "AddressContactLink.Address", Moniker = "Welririx.Property.AddressContactLink" });
			((IAddressContactLink)search.CompList.GetByID("AddressContactLink")).Address = null;
			DBOperativeCollection where = new DBOperativeCollection();
			Assert.True(((BrowserSearchApplet)search).GetSearchParams("Property", "Address", null, where, null, false).IsSuccess);
			Assert.Equal(0, where.Count);
			DataSetPager data;
			Assert.True(((BrowserSearchApplet)search).DoSearch(out data).IsSuccess);
		}

		[Fact]
		public void ADetailPanelBoundToAnUnknownTypeAnswersError1219032()
		{
			VisualApplet detail;
			AppletRuntime.Start(typeof(AddrUSBrowserDetailApplet).FullName, null, null, null, out detail);
			// Binding the detail panel to a string instead of an address fails with this specific
			// code.
			Result result = ((ContainedVisualApplet)detail).InitViewEx("not an address", "uccDetail");
			Assert.True(result.HasFailed);
			Assert.Equal(1219032, result.Code);
		}
	}
}
