/*
 * Runs the address applets in process through AppletRuntime, against a fresh TestDatabase for each
 * test. Two small form applets act as callers: they store whatever a callback hands them in state.
 * Each test starts or invokes applets, then reloads the instance from AppletRuntime.Store to check
 * that state, the pending commands, the child delegates or the current view. The cases cover
 * unique-address lookup, the validation dialog's grid pick, the NZ lookup popup, message box
 * answers, compact search handoff and panel swapping.
 */
using System.Text.RegularExpressions;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Xunit;

namespace Welririx.Tests
{
	/// <summary>A form applet that asks a question and keeps what comes back to it.</summary>
	public class AskingApplet : VisualApplet
	{
		/// <summary>
		/// Answered is the callback the message box reports to, and No is passed as the default
		/// button.
		/// </summary>
		public Result Ask() { return OpenMessageBox("Delete it?", CmdShowMessageBox.MessageBoxType.YesNo, new EventDelegate(Answered), CmdShowMessageBox.MessageBoxButton.No); }
		/// <summary>
		/// The first key is kept as is: the grid-pick test reads it back as an int, the message box
		/// test as a string.
		/// </summary>
		public Result Answered(params object[] keys) { SaveStateValue("answer", keys[0]); return Result.Success; }
	}

	/// <summary>A form that keeps the rows a compact search hands it.</summary>
	public class SearchingFormApplet : VisualApplet
	{
		/// <summary>
		/// Only the row count is kept, so a test can compare it with a number.
		/// </summary>
		public Result PerformAddrSearchComplete(params object[] rows) { SaveStateValue("rows", ((System.Data.DataTable)rows[0]).Rows.Count); return Result.Success; }
	}

	[Collection("Database")]
	public class AddressEntryTests : System.IDisposable
	{
		/// <summary>
		/// xUnit creates a new class instance for each test, so each test gets its own database,
		/// which Dispose releases afterwards.
		/// </summary>
		private readonly TestDatabase m_database = new TestDatabase();

		public void Dispose() { m_database.Dispose(); }

		/// <summary>
		/// The address is built but never added, and its city matches the rows from NewAddress, so
		/// only the street name decides what matches.
		/// </summary>
		private static IUSAddress Entered(string streetName)
		{
			IUSAddress address = (IUSAddress)ComponentFactory.Create("Welririx.Property.Address");
			address.StreetName = streetName;
			address.City = "Springfield";
			return address;
		}

		[Fact]
		public void FindUniqueAddrGivesTheKeyOnlyWhenExactlyOneAddressMatches()
		{
			IUSAddress pine = TestDatabase.NewAddress("Pine", "Springfield");
			TestDatabase.NewAddress("Oak", "Springfield");
			TestDatabase.NewAddress("Oak", "Springfield");
			VisualApplet applet;
			AppletRuntime.Create("Welririx.Property.AddrUSFullApplet", null, null, out applet);
			AddressBaseFullApplet full = (AddressBaseFullApplet)applet;
			int count;

			IUSAddress none = Entered("Birch");
			Assert.True(full.FindUniqueAddr(none, out count).IsSuccess);
			// With no match the count is 0 and the key reads 1.
			Assert.Equal(new[] { 0, 1 }, new[] { count, none.AddressKey });

			IUSAddress one = Entered("Pine");
			full.FindUniqueAddr(one, out count);
			// Exactly one match copies that row's key into the entered address.
			Assert.Equal(new[] { 1, pine.AddressKey }, new[] { count, one.AddressKey });

			IUSAddress several = Entered("Oak");
			full.FindUniqueAddr(several, out count);
			// Two matches give a count of 2 and leave the key at 1, not the key of either Oak row.
			Assert.Equal(new[] { 2, 1 }, new[] { count, several.AddressKey });
		}

		[Fact]
		public void SelectInGridClosesTheDialogWithThePickedKeyIntoTheCallersCallback()
		{
			VisualApplet form;
			AppletRuntime.Start(typeof(AskingApplet).FullName, null, null, null, out form);
			// The picked key is posted once as an int and once as a string; both must reach the
			// callback as the same int.
			foreach (object picked in new object[] { 5, "6" })
			{
				Assert.True(form.CallChildApplet("Welririx.Property.AddressValidApplet", new EventDelegate(((AskingApplet)form).Answered), Entered("Elm"), false, false, false).IsSuccess);
				VisualApplet dialog;
				// The dialog is the form's first child delegate, loaded by its applet id.
				AppletRuntime.Load((string)((VisualDelegate)form.ChildDelegates[0]).AppletID, out dialog);
				Assert.IsType<AddrUSValidApplet>(dialog);
				// This stands for the grid state the page would post for Grid1.
				dialog.VContext.ControlValues["Grid1"] = new GridState { SelectedKey = picked };

				Assert.True(AppletRuntime.Invoke(dialog, "Rule_SelectInGrid", new object[0]).IsSuccess);

				VisualApplet after;
				AppletRuntime.Load((string)form.VContext.InstanceId, out after);
				// The form is reloaded from the store: the callback has run with the int key, and
				// the dialog is no longer a child.
				Assert.Equal(int.Parse(picked.ToString()), after.GetStateValue("answer"));
				Assert.Empty(after.ChildDelegates);
			}

			// No row picked: the dialog stays open and hands nothing back.
			form.CallChildApplet("Welririx.Property.AddressValidApplet", new EventDelegate(((AskingApplet)form).Answered), Entered("Elm"), false, false, false);
			VisualApplet open, waiting;
			AppletRuntime.Load((string)((VisualDelegate)form.ChildDelegates[0]).AppletID, out open);
			// An empty SelectedKey must leave the dialog open, so the form still has one child
			// afterwards.
			open.VContext.ControlValues["Grid1"] = new GridState { SelectedKey = "" };
			AppletRuntime.Invoke(open, "Rule_SelectInGrid", new object[0]);
			AppletRuntime.Load((string)form.VContext.InstanceId, out waiting);
			Assert.Single(waiting.ChildDelegates);
		}

		[Fact]
		public void AnAddressPickedInTheLookupComesBackAsTheAddressTheControlIsBoundTo()
		{
			// With the locale set to NZ, ComponentFactory.Create returns an NZ address, which is
			// why the cast to INZAddress holds.
			ComponentFactory.AddressLocale = "NZ";
			INZAddress saved = (INZAddress)ComponentFactory.Create("Welririx.Property.Address");
			saved.StreetName = "Rata";
			Assert.True(saved.Add().IsSuccess);
			VisualApplet applet;
			AppletRuntime.Start(typeof(AddrNZAddrOnlyApplet).FullName, null, null, null, out applet);
			((ContainedVisualApplet)applet).InitViewEx(ComponentFactory.Create("Welririx.Property.Address"), new AddressControl { ID = "AddressCtrl" });

			// The popup's grid state carries the key as a string.
			Assert.True(((AddrNZAddrOnlyApplet)applet).OnAddrPopupClose(new GridState { SelectedKey = saved.AddressKey.ToString() }).IsSuccess);

			// PrimaryKey is the address object itself, not a number; HostFormApplet.ChildKey
			// handles it the same way.
			Assert.Equal(saved.AddressKey, Assert.IsAssignableFrom<IAddress>(applet.PrimaryKey).AddressKey);
		}

		[Fact]
		public void AMessageBoxAnswerReachesTheCallbackOfTheAppletThatAsked()
		{
			foreach (string answer in new[] { "Yes", "No" })
			{
				VisualApplet applet;
				AppletRuntime.Start(typeof(AskingApplet).FullName, null, null, null, out applet);
				AppletRuntime.Invoke(applet, "Ask", new object[0]);
				AppletInstance instance = (AppletInstance)AppletRuntime.Store[applet.VContext.InstanceId];
				// Ask queues exactly one message box command on the applet's stored instance.
				CmdShowMessageBox box = (CmdShowMessageBox)Assert.Single(instance.Pending);

				// The button posts wxPost(source, rule, answer); the page runs the rule with the answer.
				Match post = Regex.Match(box.AnswerScript(answer), "wxPost\\('([^']*)','([^']*)','([^']*)'\\)");
				// Group 2 is the rule and group 3 the answer, so this replays the button's post
				// without a page.
				Assert.True(AppletRuntime.Invoke(applet, post.Groups[2].Value, new object[] { post.Groups[3].Value }).IsSuccess);

				Assert.Equal(answer, applet.GetStateValue("answer"));
			}
		}
	
		[Fact]
		public void ACompactSearchHandsTheMatchesToTheFormOnlyWhenAFieldIsFilled()
		{
			TestDatabase.NewAddress("Cedar", "Springfield");
			VisualApplet form, compact;
			AppletRuntime.Start(typeof(SearchingFormApplet).FullName, null, null, null, out form);
			// The compact applet is started under the form's instance id, which is how its search
			// reaches the form's PerformAddrSearchComplete.
			AppletRuntime.Start(typeof(AddrUSCompactApplet).FullName, (string)form.VContext.InstanceId, null, null, out compact);
			AppletInstance formInstance = (AppletInstance)AppletRuntime.Store[form.VContext.InstanceId];

			Assert.True(((AddressBaseCompactApplet)compact).PerformSearch().IsSuccess);
			// With no field filled, the search succeeds but never calls the form.
			Assert.Null(formInstance.State["rows"]);

			((IUSAddress)compact.CompList.GetByID("Address")).StreetName = "Cedar";
			((AddressBaseCompactApplet)compact).PerformSearch();
			// Filling the street gives the one Cedar row.
			Assert.Equal(1, formInstance.State["rows"]);
		}

		[Fact]
		public void TheCompactAppletSwapsInThePanelOfTheAddressType()
		{
			VisualApplet compact;
			AppletRuntime.Start(typeof(AddrUSCompactApplet).FullName, null, null, null, out compact);
			AddressControl container = new AddressControl { ID = "AddressCtrl" };
			((ContainedVisualApplet)compact).InitViewEx(null, container);
			AppletInstance instance = (AppletInstance)AppletRuntime.Store[compact.VContext.InstanceId];
			IUSAddress address = (IUSAddress)compact.CompList.GetByID("Address");
			// The compact view starts on the street panel.
			Assert.Equal("~/AddrUSCompact.ascx", instance.View);
			foreach (var swap in new[] { new { Type = AddressType.Intersection, View = "~/AddrUSPanelIsectCompact.ascx" },
				new { Type = AddressType.Block, View = "~/AddrUSPanelBlockCompact.ascx" }, new { Type = AddressType.Range, View = "~/AddrUSPanelRangeCompact.ascx" },
				new { Type = AddressType.Street, View = "~/AddrUSCompact.ascx" } })
			{
				address.Type = swap.Type;
				// The rule reads address.Type and sets the instance's view to that type's panel;
				// Street switches back to the starting view.
				Assert.True(AppletRuntime.Invoke(compact, "Rule_AddrPanelDropdown", new object[0]).IsSuccess);
				Assert.Equal(swap.View, instance.View);
			}
		}
	}
}
