/*
 * Runs a modal wizard that builds one new address. The address lives in the component list under a
 * fixed ID, and tab pages, grids and child applets edit its relationships, contact links, parcel
 * links and management group until Rule_Save adds it. SetDefaultValues seeds that address, a
 * relationship counter, a pending-delete relationship collection and a shared contact-link
 * component, and CleanUpStateSettings clears the page-state entries again. Relationship edits
 * happen in a child applet, which hands its results back through the "AddressRelationships"
 * page-state entry to callbacks that merge them into the address and rebuild the grid. Derived
 * classes supply the address popup page, one panel page per address type and
 * Rule_AddrPanelDropdown, and ConvertAddrTypeToPage maps the address type to one of those panel
 * pages.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Data.Sql;
using Welririx.Core.Data.Query;
using Welririx.Core.Data.BusObjHelpers;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.Core.Logging;

using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

using Welririx.Export;

using Welririx.Resources;
using Welririx.Property;

#endregion

namespace Welririx.Property
{
    /// <summary>
    /// Abstract base for the create-address applets. A subclass must implement
    /// Rule_AddrPanelDropdown, AddressPopupOnlyPage and the four AddressPanel*Page properties.
    /// Every rule here reaches the working address through the component list, so SetDefaultValues
    /// must have seeded it first.
    /// </summary>
    public abstract class AddressBaseCreateApplet : Welririx.UI.Web.VisualApplet
    {
        #region state control variables

        /// <summary>
        /// Component-list ID of a shared, scratch contact link. The contact popup callbacks load
        /// the chosen contact into it. OnAddContactLink then copies that contact into each new link
        /// and clears the scratch link again.
        /// </summary>
        private const string m_ADDRESSCONTACTLINK = "AddressContactLink";

        /// <summary>
        /// Component-list ID of the working address. The Address property and most rules look the
        /// address up by this ID instead of keeping a field.
        /// </summary>
        private const string _AddressCompListID = "Address";
        /// <summary>
        /// Undecorated ID of the relationships grid. It is either passed through GetDecoratedName
        /// or used as a "containing" match against decorated control IDs.
        /// </summary>
        private const string _RelationshipsGridID = "gdRelationships";
        /// <summary>
        /// Page-state key of the relationship counter, which is the highest local key handed out so
        /// far. It starts at 1, and each new relationship first increments it and then takes the
        /// new value, so the first one added gets key 2. DeleteRelationship uses this counter to
        /// tell locally numbered relationships from stored ones.
        /// </summary>
        private const string _RelationshipCountStateId = "RelationshipCount";
        /// <summary>
        /// Page-state key of the collection of stored relationships that the user deleted from the
        /// grid. DeleteRelationship appends to it.
        /// </summary>
        private const string _RelationshipDeleteStateId = "DeleteRelationships";

        #endregion

        /// <summary>
        /// Records which address panel page is loaded: 0 street, 1 intersection, 2 block, 3 range,
        /// as assigned in ConvertAddrTypeToPage. InitView and Rule_AddSimilar set it to -1, which
        /// matches no panel, so the next ConvertAddrTypeToPage call always returns a page. The
        /// value is carried across requests through SaveStateSettings and RetrieveStateSettings.
        /// </summary>
        protected int m_nCurSwap;

        #region selected entity

        /// <summary>
        /// Fetches the working address fresh from the component list on each read, so it reflects
        /// any replacement such as the clone stored by Rule_AddSimilar. The explicit cast throws if
        /// the entry is some other type.
        /// </summary>
        private IAddress Address
        {
            get
            {
                return (IAddress)CompList.GetByID(_AddressCompListID);
            }
        }

        /// <summary>
        /// Page that InitView opens in the modal window. Rule_AddSimilar swaps back to the same
        /// page by building the path directly.
        /// </summary>
        protected override string PageUrl
        {
            get { return base.PagePath + "/AddressCreateAddress.aspx"; }
        }
        #endregion

        #region Component Life Cycle - Inherited from VisualApplet
        /// <summary>
        /// Resets the component list to a fresh working address and seeds the relationship page
        /// state. This runs only when the base defaults succeed, and the base result is what gets
        /// returned.
        /// </summary>
        protected override Welririx.Core.Result SetDefaultValues()
        {
            Result r = base.SetDefaultValues();
            if (r.IsSuccess)
            {
                if (CompList != null)
                {
                    // Clearing first drops any address, or scratch link, left from an earlier
                    // pass, so the Add calls below do not meet entries that already exist under
                    // the same IDs.
                    CompList.Clear();
                }
                IAddress address = (IAddress)NewComponent("Welririx.Property.Address");
                address.ProcessCollectionsRecursively = true;
                CompList.Add(address, _AddressCompListID);

                // Seeded at 1, and CreateNewRelationship and OnAddRelationship increment it before
                // use, so no local key ever equals 1.
                SaveStateValue(_RelationshipCountStateId, 1);

                // Starts with an empty delete queue owned by the current user. DeleteRelationship
                // reads it back, appends to it and saves it again.
                IAddressRelationshipCollection relationshipDeletes = (IAddressRelationshipCollection)NewComponent("Welririx.Property.AddressRelationshipCollection", CurrentUser);
                SaveStateValue(_RelationshipDeleteStateId, relationshipDeletes);

                // Registers the scratch contact link under m_ADDRESSCONTACTLINK by type name. The
                // contact-link rules fetch it by that ID and skip their work when the lookup
                // returns null.
                CompList.Add("Welririx.Property.AddressContactLink", m_ADDRESSCONTACTLINK);
            }
            return r;
        }

        /// <summary>
        /// Restores m_nCurSwap after the base settings load. The direct unboxing cast needs a value
        /// stored by SaveStateSettings on an earlier request; a missing entry cannot be cast to
        /// int.
        /// </summary>
        protected override Welririx.Core.Result RetrieveStateSettings()
        {
            Result r = base.RetrieveStateSettings();
            if (r.IsSuccess)
            {
                m_nCurSwap = (int)GetStateValue("m_nCurSwap");
            }
            return r;
        }

        /// <summary>
        /// Writes m_nCurSwap after the base settings so that panel-swap decisions in
        /// ConvertAddrTypeToPage survive postbacks.
        /// </summary>
        protected override void SaveStateSettings(bool final)
        {
            base.SaveStateSettings(final);
            SaveStateValue("m_nCurSwap", m_nCurSwap);
        }

        /// <summary>
        /// Removes the three page-state entries this class writes. The working address and scratch
        /// link stay in the component list and are reset only by SetDefaultValues.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            ClearStateValue(_RelationshipCountStateId);
            ClearStateValue(_RelationshipDeleteStateId);
            ClearStateValue("m_nCurSwap");
        }
        #endregion

        /// <summary>
        /// This just intializes some member variables and pops up the modal window
        /// </summary>
        public override Result InitView()
        {
            Result r = Result.Success;

            //Open a modal frame with all the fields to fill out.
            string strTitle = LoadLocalString("CreateAddressTitle");
            // The modal is sized 790 by 586 and titled from the "CreateAddressTitle" local string.
            // Its result is returned as is.
            r = base.OpenModalWindow(PageUrl, 790, 586, strTitle);

            // Set after the window opens, so the first ConvertAddrTypeToPage call treats every
            // address type as a change and returns a panel page.
            m_nCurSwap = -1;

            return r;
        }

        /// <summary>
        /// You need to override this function after the InitView is called.
        /// Call this function in OnLoad call after the initview
        /// </summary>
        protected override Welririx.Core.Result InitialLoad()
        {
            // Queues a page command that puts focus on the first input. The result of queuing is
            // the only thing returned.
            return Page.AddCommand(new CmdSetFocusFirst());
        }

        /// <summary>
        /// Check access rights to tabs in the Address module.  If no tabs are available, Datamining button will not be visibile
        /// </summary>
        public Result RemoveDataminerButtonWhenNoTabsVisible()
        {
            Result r = Result.Success;

            int nCount = 0;
            DataMinerTab tabHelper = new DataMinerTab();
            // DataMinerTab counts the address-module tabs this user can reach into nCount, using
            // the address list ID, the parent moniker and this applet.
            r = tabHelper.CountDataMinerTab(AddressBaseCreateApplet._AddressCompListID, ParentDelegate.Moniker, this, ref nCount);

            // The check runs on nCount alone, whatever r reports, so a count that stays 0 hides
            // the button even when the counting call fails.
            if (nCount == 0)
            {
                Control btnDataMine = FindControl("btnAddrInfo");
                if (btnDataMine != null)
                {
                    btnDataMine.Visible = false;
                }
            }

            return r;
        }

        #region Applet_Specific code
        // Use this to close the modal window and return a value to your base application
        public override Result DefaultCloseRule()
        {
            // The address is read before base.DefaultCloseRule runs. Its AddressKey is what
            // CloseModalView passes back to the opener, together with the action text "Add".
            IAddress selectedAddress = Address;

            base.DefaultCloseRule();
            return CloseModalView(true, selectedAddress.AddressKey, "Add");
        }
        #endregion

        /// <summary>
        /// Loads the UI with any default data for the Create Address module
        /// </summary>
        /// <returns></returns>
        public Result PreLoadInfoTab()
        {
            // Fills the info tab only when a tabViewer control exists on the page. The
            // management-group ID box is filled in either case.
            Result r = Result.Success;

            // prefill some Address fields
            if (FindControl("tabViewer") != null)
            {
                r = base.FillTab("tabViewer", "tabPageAddrInfo1", PagePath + "/AddressCreateTabInfo.ascx");
            }

            IContactIdentity ci = Address.ManagementGroup;
            // Shows the current management group's contractor ID in the box whose ID contains
            // "ebManagementGroupId". Rule_Save reads that box back and compares it with the same
            // property.
            SetControlValueContaining("ebManagementGroupId", ci.ContractorId);

            return r;
        }

        #region Relationship Handling

        /// <summary>
        /// Loads the Create Address UI with any existing Address Relationship data
        /// </summary>
        public Result Rule_TabSwapRelationships(params object[] keys)
        {
            Result r = Result.Success;

            // keys[0] is the tab page ID. An empty or non-string key skips FillTab, but the grid
            // is still refreshed. Results are accumulated with +=, so a failed fill blocks the
            // refresh.
            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
                r += FillTab(VContext.SourceID, (string)keys[0], PagePath + "/AddressCreateTabRelationships.ascx");
            }

            if (r.IsSuccess)
            {
                r += RefreshRelationshipsTab();
            }

            return r;
        }

        /// <summary>
        /// Opens the CreateRelationshipApplet to add a new Relationship to the Address
        /// </summary>
        public Result CreateNewRelationship()
        {
            Result r = Result.Success;

            IAddress address = Address;

            // The working address is given key 0 before it becomes the relationship source, so the
            // link is built against an unsaved address.
            address.AddressKey = 0;

            // The counter moves up before use. For example, on a fresh page the counter goes from
            // 1 to 2, and the new relationship gets key 2.
            int nRelationshipCount = (int)GetStateValue(AddressBaseCreateApplet._RelationshipCountStateId);
            nRelationshipCount = nRelationshipCount + 1;
            SaveStateValue(AddressBaseCreateApplet._RelationshipCountStateId, nRelationshipCount);

            IAddressRelationship relationship = (IAddressRelationship)NewComponent("Welririx.Property.AddressRelationship", CurrentUser);

            // The working address becomes the source, so from this address's side the new
            // relationship is an outgoing one. OnAddRelationship later files the returned copies
            // under RelationshipDestinations.
            relationship.Source = address;
            relationship.AddressRelationshipKey = nRelationshipCount;

            // Get proper Display Values for Locale-Sensitive Columns
            AddressLocaleHelper.SetupRelationshipSourceAddressDisplayColumns(address, relationship.Source);

            // Opens the relationship editor on the prepared relationship. When it closes, its
            // results arrive in OnAddRelationship through the "AddressRelationships" page-state
            // entry rather than through the callback arguments.
            CallChildApplet("Welririx.Property.CreateRelationshipApplet",
                            new EventDelegate(this.OnAddRelationship),
                            true,
                            relationship,
                            true);

            return r;
        }

        /// <summary>
        /// Receives data from the CreateRelationshipApplet, and inserts it into the Address's 
        /// Relationship Collection and the Relationship grid
        /// </summary>
        /// <param name="args"></param>
        public Result OnAddRelationship(params object[] args)
        {
            Result r = Result.Success;

            try
            {
                // The child applet leaves its results in page state. A null entry means nothing
                // came back, and then only the state cleanup below runs.
                IAddressRelationshipCollection relationships = (IAddressRelationshipCollection)GetStateValue("AddressRelationships");
                IAddress address = Address;

                if (relationships != null)
                {
                    foreach (IAddressRelationship relationship in relationships)
                    {
                        // Reloads each destination address from the database by its key, so the
                        // stored address data replaces whatever the child applet held.
                        relationship.Destination.LoadByKey();

                        // have to re-instantiate the unowned 'DestinationRelationship' to 
                        // detach it from the component list owned variables.
                        // If not, there will be validation and other errors later,
                        // when into the component list, when attempting a 'SaveToDb()'
                        IAddressRelationshipType relType = (IAddressRelationshipType)NewComponent("Welririx.Property.AddressRelationshipType");
                        // Only the code is carried over to the fresh relationship-type component.
                        // Any other values on the old type object are dropped.
                        string relTypeCode = relationship.DestinationRelationship.Code;
                        relationship.DestinationRelationship = relType;
                        relationship.DestinationRelationship.Code = relTypeCode;

                        // After the first failing Add, later relationships are still reloaded and
                        // re-typed, but they are no longer numbered or added.
                        if (r.IsSuccess)
                        {
                            // Each returned relationship gets the next counter value. For example,
                            // with the counter at 2 and two relationships returned, they receive
                            // keys 3 and 4 and the counter is left at 4.
                            int nRelationshipCount = (int)GetStateValue(AddressBaseCreateApplet._RelationshipCountStateId);
                            nRelationshipCount = nRelationshipCount + 1;
                            SaveStateValue(AddressBaseCreateApplet._RelationshipCountStateId, nRelationshipCount);
                            relationship.AddressRelationshipKey = nRelationshipCount;
                            r += address.RelationshipDestinations.Add(relationship);
                        }
                    }
                    if (r.IsSuccess)
                    {
                        r += RefreshRelationshipsTab();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the merge becomes an error result appended to r instead of
                // escaping the callback.
                r += new Result(-1L, ResultSeverity.Error, ex);
            }

            // Cleared in every case, including after an exception, so a later callback never
            // merges the same results a second time.
            ClearStateValue("AddressRelationships");
            return r;
        }

        /// <summary>
        /// Opens the CreateRelationshipApplet to handle updates to an existing Relationship.
        /// </summary>
        /// <param name="args"></param>
        public Result UpdateRelationship(params object[] args)
        {
            Result r = Result.Success;

            // Holds the AddressRelationshipKey to edit, whether it is a counter-assigned local key
            // or a stored one.
            int nSelectedRelationshipKey = 0;

            // A key passed in by the caller takes precedence; otherwise the grid's current
            // selection is used, and with no row selected there is nothing to update.
            if (args.Length > 0)
            {
                // The caller's key must be a boxed int; the direct unboxing cast does not convert
                // other types.
                nSelectedRelationshipKey = (int)args[0];
            }
            else
            {
                // The grid state is found by a containing-ID match on the relationships grid. A
                // missing grid or an empty selection ends the rule with success.
                GridState state = (GridState)GetControlValueContaining(_RelationshipsGridID);
                if (state == null || state.SelectedKey == null)
                {
                    return r;
                }
                nSelectedRelationshipKey = (int)state.SelectedKey;
            }

            IAddress address = Address;
            IAddressRelationship selectedRelationship = null;

            // Linear search over address.Relationships by key; the first match wins.
            foreach (IAddressRelationship relationship in address.Relationships)
            {
                if (relationship.AddressRelationshipKey == nSelectedRelationshipKey)
                {
                    selectedRelationship = relationship;
                    break;
                }
            }

            // Get proper Display Values for Locale-Sensitive Columns
            bool addressIsSource = (selectedRelationship.Source.AddressKey == address.AddressKey);
            AddressLocaleHelper.SetupRelationshipSourceAddressDisplayColumns(address, selectedRelationship.Source);

            // Reopens the same relationship editor used for new relationships, but with
            // OnUpdateRelationship as the callback.
            CallChildApplet("Welririx.Property.CreateRelationshipApplet",
                            new EventDelegate(this.OnUpdateRelationship),
                            false,
                            selectedRelationship,
                            addressIsSource);

            return r;
        }

        /// <summary>
        /// Receives data from the CreateRelationshipApplet, and updates the proper Relationship
        /// in the Address's Relationship Collection
        /// </summary>
        /// <param name="args"></param>
        public Result OnUpdateRelationship(params object[] args)
        {
            Result r = Result.Success;

            IAddress address = Address;
            // Expects the editor to leave a collection whose first element is the edited
            // relationship; only index 0 is read.
            IAddressRelationshipCollection relationships = (IAddressRelationshipCollection)GetStateValue("AddressRelationships");
            IAddressRelationship updatedRelationship = relationships[0] as IAddressRelationship;

            // The match is by AddressRelationshipKey, and the edited values are copied field by
            // field onto the existing object. That keeps the object's place in the address's
            // collections, which the grid rows are built from.
            foreach (IAddressRelationship selectedRelationship in address.Relationships)
            {
                if (selectedRelationship.AddressRelationshipKey == updatedRelationship.AddressRelationshipKey)
                {
                    selectedRelationship.Source = updatedRelationship.Source;                            selectedRelationship.Destination = updatedRelationship.Destination;
                    selectedRelationship.SourceRelationship = updatedRelationship.SourceRelationship;
                    selectedRelationship.DestinationRelationship = updatedRelationship.DestinationRelationship;
                    selectedRelationship.ExpireDate = updatedRelationship.ExpireDate;
                    selectedRelationship.EffectiveDate = updatedRelationship.EffectiveDate;
                    selectedRelationship.Comments = updatedRelationship.Comments;

                    break;
                }
            }

            if (r.IsSuccess)
            {
                // The grid is rebuilt only when r is still successful, which here is always the
                // Success it started with.
                r += RefreshRelationshipsTab();
            }

            // Clears the handoff entry so a later add or update callback does not read this result
            // again.
            ClearStateValue("AddressRelationships");
            return r;
        }
        /// <summary>
        /// Removes the selected Relationship from the Relationship collection
        /// </summary>
        public Result DeleteRelationship()
        {
            Result r = Result.Success;

            // DeletedKeys on the grid state lists the AddressRelationshipKey of every row the user
            // removed; a null state skips straight to the refresh check.
            GridState state = (GridState)GetControlValueContaining(_RelationshipsGridID);

            if (state != null)
            {
                ArrayList deletedKeys = state.DeletedKeys;
                if (deletedKeys.Count > 0)
                {
                    foreach (int selectedKey in deletedKeys)
                    {
                        // Key 0 is skipped and nothing is removed or queued for it.
                        if (selectedKey != 0)
                        {
                            // The delete queue and the working address are re-read from state and
                            // the component list on each pass, so each pass sees what the previous
                            // pass saved.
                            IAddressRelationshipCollection relationshipDeletes = (IAddressRelationshipCollection)GetStateValue(AddressBaseCreateApplet._RelationshipDeleteStateId);
                            IAddressRelationship relationshipDelete = (IAddressRelationship)NewComponent("Welririx.Property.AddressRelationship", CurrentUser);
                            IAddress address = Address;

                            IAddressRelationshipCollection destinations = address.RelationshipDestinations;
                            IAddressRelationshipCollection sources = address.RelationshipSources;

                            IAddressRelationship selectedRelationship = null;

                            foreach (IAddressRelationship relationship in address.Relationships)
                            {
                                if (relationship.AddressRelationshipKey == selectedKey)
                                {
                                    selectedRelationship = relationship;
                                    break;
                                }
                            }
                            if (selectedRelationship != null)
                            {
                                // The relationship is removed from both collections. Only the one
                                // that holds it changes, so the same line handles incoming and
                                // outgoing relationships.
                                destinations.Remove(selectedRelationship);
                                sources.Remove(selectedRelationship);
                            }

                            // A key beyond this page's counter is also looked up in the database;
                            // only relationships that exist there are queued in the delete list
                            // kept in page state. Locally numbered ones are not looked up (a
                            // stored relationship may have the same key) and are just dropped. r
                            // is overwritten on each pass, so the refresh below depends on the
                            // last key's load result.
                            relationshipDelete.AddressRelationshipKey = selectedKey;
                            // For example, with the counter at 3, a deleted key of 2 resolves to
                            // NoDataFound and is only removed locally. A key of 57 is loaded from
                            // the database and queued when a stored row exists.
                            r = selectedKey <= (int)GetStateValue(_RelationshipCountStateId) ? Result.NoDataFound : relationshipDelete.LoadByKey();

                            if (r.IsSuccess && !r.IsNoDataFound)
                            {
                                relationshipDeletes.Add(relationshipDelete);
                                SaveStateValue(_RelationshipDeleteStateId, relationshipDeletes);
                            }
                        }
                    }
                }
            }

            if (r.IsSuccess)
            {
                r += RefreshRelationshipsTab();
            }

            return r;
        }

        /// <summary>
        /// Refreshes data in the 'Relationship Tab' upon Relationship updates
        /// </summary>
        /// <returns></returns>
        private Result RefreshRelationshipsTab()
        {
            Result r = Result.Success;

            // Add Relationships to the grid
            string relationshipsGridName = GetDecoratedName(_RelationshipsGridID);
            if (relationshipsGridName != null && relationshipsGridName != string.Empty)
            {
                IAddress address = Address;

                string[] columnIds = AddressLocaleHelper.GetAddressRelationshipColumnIDs();
                // Sources and destinations are passed separately because each side uses its own
                // column-data builder. An exclude key of -1 lists every relationship unless some
                // address key is -1.
                r += PopulateRelationshipsGrid(relationshipsGridName, columnIds, address.RelationshipSources, address.RelationshipDestinations, -1);
            }
            return r;
        }

        /// <summary>
        /// Rebuilds the grid's data from scratch: first a typed DataTable, then one row per
        /// relationship not tied to excludeKey. Any exception, including a null grid state, becomes
        /// an error result.
        /// </summary>
        private Result PopulateRelationshipsGrid(string relationshipsGridId, string[] columnIds, IAddressRelationshipCollection sources, IAddressRelationshipCollection destinations, int excludeKey)
        {
            Result r = Result.Success;

            try
            {
                GridState relationshipsGridState = GetGridState(relationshipsGridId);

                DataTable data = new DataTable();
                for (int i = 0; i < columnIds.Length; i++)
                {
                    // The date and flag columns are typed so the grid sorts and formats them as
                    // dates and booleans. DataColumnCollection.Add with a name only makes a string
                    // column.
                    if (columnIds[i] == "gcEffective" || columnIds[i] == "gcExpired")
                    {
                        data.Columns.Add(columnIds[i], typeof(DateTime));
                    }
                    else if (columnIds[i] == "Current")
                    {
                        data.Columns.Add(columnIds[i], typeof(bool));
                    }
                    else
                    {
                        data.Columns.Add(columnIds[i]);
                    }
                }

                foreach (IAddressRelationship relationship in sources)
                {
                    // In a source relationship the other party is the destination, so that is the
                    // side checked against excludeKey; the destinations loop below checks Source
                    // instead.
                    if (relationship.Destination.AddressKey != excludeKey)
                    {
                        object[] relationshipData = AddressLocaleHelper.GetRelationshipSourceColumnData(relationship);
                        // DataRowCollection.Add fills the row by position, so each array from the
                        // locale helper must follow the order of GetAddressRelationshipColumnIDs.
                        data.Rows.Add(relationshipData);
                    }
                }
                foreach (IAddressRelationship relationship in destinations)
                {
                    if (relationship.Source.AddressKey != excludeKey)
                    {
                        object[] relationshipData = AddressLocaleHelper.GetRelationshipDestinationColumnData(relationship);
                        data.Rows.Add(relationshipData);
                    }
                }

                // Hands the finished table to the grid state; the false flag is passed through
                // unchanged.
                relationshipsGridState.AddData(data, false);
            }
            catch (Exception ex)
            {
                r += new Result(-1L, ResultSeverity.Error, ex);
            }

            return r;
        }
        /// <summary>
        /// Decorates the ID itself, so callers pass either form. The posted control value is
        /// preferred, and a grid with no posted value falls back to its control's State. Null comes
        /// back only when decoration yields null.
        /// </summary>
        private GridState GetGridState(string gridId)
        {
            gridId = GetDecoratedName(gridId);
            if (gridId != null)
            {
                return GetControlValue(gridId) as GridState ??
                       ((Grid)FindControl(gridId)).State;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Loads the UI with any existing Legal data on the selected address.
        /// </summary>
        /// <param name="keys"></param>
        public Result Rule_TabSwapLegal(params object[] keys)
        {
            Result r = Result.Success;

            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
                // keys[0] is the tab page ID. An empty or non-string key leaves r as Success
                // without loading anything. The legal tab has no grid refresh, unlike the
                // relationships tab.
                r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/AddressCreateTabLegal.ascx");
            }

            return r;
        }

        /// <summary>
        /// Loads the UI with any existing Parcel Link data on the selected address.
        /// </summary>
        /// <param name="keys"></param>
        public Result Rule_TabSwapParcel(params object[] keys)
        {
            Result r = Result.Success;

            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
                // Same pattern as the legal tab, but it loads the parcel-link control into the tab
                // page named by keys[0].
                r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/AddressCreateParcel.ascx");
            }

            return r;
        }
        /// <summary>
        /// Loads the UI with any existing Contact Link data on the selected address.
        /// </summary>
        /// <param name="keys"></param>
        public Result Rule_TabSwapContact(params object[] keys)
        {
            Result r = Result.Success;

            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
                // The contacts tab reuses the address viewer's contacts control rather than a
                // create-specific one.
                r = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabContacts.ascx");
            }

            return r;
        }

        /// <summary>
        /// Opens the contact popup to allow the user to select the contact he wishes to relate to the current Address.
        /// </summary>
        public Result AddrAddContactLinkRule()
        {
            Result r = Result.Success;
            // Clearing the scratch link first keeps a contact from an earlier popup from carrying
            // into this selection.
            IAddressContactLink AddressContactLink = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);
            if (AddressContactLink != null)
            {
                AddressContactLink.Clear();
            }
            // The popup's selection comes back to OnContactPopupClose, which loads the contact and
            // fills the grid's editor record.
            r = OpenCustomSearchWindow(new EventDelegate(this.OnContactPopupClose), true, false, PagePath + "/AddressContactPopup.ascx");

            return r;
        }

        /// <summary>
        /// Opens the contact popup to allow the user to select the contact he wishes to relate to the current Address.
        /// </summary>
        public Result AddrContactPopupRule()
        {
            Result r = Result.Success;
            IAddressContactLink AddressContactLink = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);
            if (AddressContactLink != null)
            {
                AddressContactLink.Clear();
            }
            // Same popup as AddrAddContactLinkRule, but the selection goes to
            // OnInlineEditContactPopupClose, which writes into the gContactKey, gLastName and
            // gFirstName columns.
            r = OpenCustomSearchWindow(new EventDelegate(this.OnInlineEditContactPopupClose), true, false, PagePath + "/AddressContactPopup.ascx");
            return r;
        }

        /// <summary>
        /// Adds a newly associated Contact-Link to the Address, and the UI.
        /// </summary>
        /// <param name="vals"></param>
        /// <returns></returns>
        public Result OnAddContactLink(params object[] vals)
        {
            Result r = Result.Success;
            try
            {
                IAddress address = CompList.GetById<IAddress>(_AddressCompListID);
                // Only the first added row of the contact grid is read; further added rows in the
                // same postback are not turned into links.
                GridState contactLinkGridState = GetControlValContaining<GridState>("grdAddrCntc");

                IAddressContactLink AddressContactLink = NewComponent<IAddressContactLink>(base.CurrentUser);
                
                // Defaults to 1 when the row has no "Contact.ContactKey" cell; that key is then
                // the one loaded below.
                int contactKey =1;

                if (contactLinkGridState.AddedRows.Count > 0 && AddressContactLink != null)
                    {
                    foreach (GridState.GridCell cell in contactLinkGridState.AddedRows[0].Cells)
                    {
                        // Cells are matched by column ID, and columns not listed are ignored.
                        // Dates go through DateTime.Parse of the cell text, so they follow the
                        // current culture, and a malformed value throws into the catch below.
                        switch (cell.Column.ID)
                        {
                            case "Contact.ContactKey":
                                contactKey = (int)cell.Value;
                                break;
                            case "ContactCapacity.Code":
                                AddressContactLink.ContactCapacity.Code = cell.Value.ToString();
                                break;
                            case "IsOwner":
                                AddressContactLink.IsOwner = Converter.StringToBoolean(cell.Value.ToString());
                                break;
                            case "OwnerFromDate":
                                AddressContactLink.OwnerFromDate = DateTime.Parse(cell.Value.ToString());
                                break;
                            case "OwnerToDate":
                                AddressContactLink.OwnerToDate = DateTime.Parse(cell.Value.ToString());
                                break;
                            case "IsOccupant":
                                AddressContactLink.IsOccupant = Converter.StringToBoolean(cell.Value.ToString());
                                break;
                            case "OccupantFromDate":
                                AddressContactLink.OccupantFromDate = DateTime.Parse(cell.Value.ToString());
                                break;
                            case "OccupantToDate":
                                AddressContactLink.OccupantToDate = DateTime.Parse(cell.Value.ToString());
                                break;
                            case "AddressContactLinkKey":
                                AddressContactLink.AddressContactLinkKey = Converter.CastToInt(cell.Value);
                                break;
                        }
                    }


                    IAddressContactLink link = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);

                    if (r.IsSuccess && link != null)
                    {
                        // The contact is loaded through the scratch link and then shared with the
                        // new link. The new link is added to the address, the grid is redrawn, and
                        // the scratch link is cleared for the next add.
                        link.Contact.ContactKey = contactKey;

                        r += link.Contact.LoadByKey();
                        AddressContactLink.Contact = link.Contact;
                       
                        address.AddressContactLinks.Add(AddressContactLink);
                        contactLinkGridState.Refresh(true);
                        link.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the relationship callbacks, the error replaces r instead of being
                // appended to it.
                r = new Result(-1L, ResultSeverity.Error, ex);
            }
            return r;
        }
        /// <summary>
        /// method to handle click of new button in the Tab grid in edit mode.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public Result OnInlineEditContactPopupClose(params object[] keys)
        {
            Result r = Result.Success;
            string gridID = GetDecoratedName("grdAddrCntc");
            // keys[0] must be the popup's GridState; the direct cast throws for any other type,
            // while null just skips the copy.
            GridState state = (GridState)keys[0];
            if (gridID.Length > 0)
            {
                GridState _gdGrid = (GridState)GetControlValue(gridID);
                if (state != null)
                {
                    string LastName;
                    string FirstName;

                    // Only the first selected row supplies the names; the key comes from the
                    // popup's SelectedKey.
                    LastName = Converter.CastToString(state.SelectedRows[0].Cells["Contact.Identity.LastName"].Value);
                    FirstName = Converter.CastToString(state.SelectedRows[0].Cells["Contact.Identity.FirstName"].Value);

                    // "_EDITOR_RECORD_" addresses the grid's inline edit row, so the chosen
                    // contact appears in the row being edited rather than in a saved row.
                    r = _gdGrid.SetCellValue("_EDITOR_RECORD_", _gdGrid.Columns["gContactKey"], (Converter.CastToInt(state.SelectedKey)));
                    r += _gdGrid.SetCellValue("_EDITOR_RECORD_", _gdGrid.Columns["gLastName"], LastName);
                    r += _gdGrid.SetCellValue("_EDITOR_RECORD_", _gdGrid.Columns["gFirstName"], FirstName);
                }
            }
            return r;
        }

        public Result OnContactPopupClose(params object[] keys)
        {
            Result r = Result.Success;
            // The popup result may be missing, or something other than a GridState; either way
            // nothing happens and success is returned.
            object retval = (keys != null && keys.Length > 0) ? keys[0] : null;
            GridState state = retval as GridState;
            if (state != null)
            {
                int nKey = -1;

                if (state.SelectedKey is string)
                {
                    string sClickedKey = (string)state.SelectedKey;
                    if (sClickedKey != null && sClickedKey.Length > 0)
                    {
                        nKey = int.Parse(sClickedKey);
                    }
                }
                else if (state.SelectedKey is int)
                {
                    nKey = (int)state.SelectedKey;
                }

                // nKey starts at -1, and only keys above 1 count as a selection, so an empty key
                // or a key of 0 or 1 is ignored.
                if (nKey > 1)
                {

                    IAddress address = (IAddress)CompList.GetByID(_AddressCompListID);
                    IAddressContactLink link = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);

                    if (address != null && link != null)
                    {
                        link.Contact.ContactKey = nKey;
                        // A lookup that finds no contact leaves the editor row untouched. r still
                        // carries the NoDataFound result back to the caller.
                        r = link.Contact.LoadByKey();
                        if (r.IsSuccess && !r.IsNoDataFound)
                        {
                            GridState cntcGridState = GetControlValContaining<GridState>("grdAddrCntc");

                            if(cntcGridState != null)
                            {

                                link.Address = address;

                                // The column objects come from the popup's state, while the values
                                // are written into the contact grid's edit row.
                                cntcGridState.SetCellValue("_EDITOR_RECORD_", state.Columns["Contact.ContactKey"], nKey);
                                cntcGridState.SetCellValue("_EDITOR_RECORD_", state.Columns["Contact.Identity.LastName"], link.Contact.Identity.LastName);
                                cntcGridState.SetCellValue("_EDITOR_RECORD_", state.Columns["Contact.Identity.FirstName"], link.Contact.Identity.FirstName);
                            }
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Deletes any existing Contact Links deleted via the Create Address UI.
        /// </summary>
        public Result AddrDeleteContactLinkRule()
        {
            Result r = Result.Success;
            //Grab the grid object
            object oTmp = GetControlValue(VContext.SourceID);

            //Check and handle deleted rows
            if (oTmp is GridState && ((GridState)oTmp).DeletedKeys != null)
            {
                IAddress address = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);

                //Loop thru the arraylist of keys
                foreach (int gContactKey in ((GridState)oTmp).DeletedKeys)
                {
                    for (int g = 0; g < address.AddressContactLinks.Count; g++)
                    {
                        if (((IAddressContactLink)address.AddressContactLinks[g]).Contact.ContactKey == gContactKey)
                        {
                            address.AddressContactLinks.RemoveAt(g);
                            // Steps back after RemoveAt so the element that shifted into slot g is
                            // checked too. For example, with contacts [5,5,7] and key 5, both 5s
                            // are removed and [7] remains.
                            g--;
                        }
                    }
                }
            }
            return r;
        }
        public Result Rule_AddSimilar()
        {
            Result r = Result.Success;
            IAddress src = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);

            IAddress dest;
            // The clone becomes the new working address, so a second address can start from the
            // same field values. The list entry is replaced whatever Clone reports.
            r = src.Clone(out dest);

            CompList[_AddressCompListID] = dest;

            // Reset to -1 so the panel for the cloned address type is loaded again on the reopened
            // page.
            m_nCurSwap = -1;

            SetViewPage(PagePath + "/AddressCreateAddress.aspx");
            return r;
        }

        public Result AddrAddParcelLinkRule()
        {
            // Starts as NoDataFound, which is returned when the source is not a grid or when it
            // does not hold exactly one added row.
            Result r = Result.NoDataFound;

            //Grab the grid object
            object oTmp = GetControlValue(VContext.SourceID);
            if (oTmp is GridState)
            {
                GridState.GridRowCollection gRows = ((GridState)oTmp).AddedRows;
                if (gRows.Count == 1)
                {
                    IAddressParcelLink parcelLink = (IAddressParcelLink)NewComponent("Welririx.Property.AddressParcelLink");
                    IParcel parcel = (IParcel)NewComponent("Welririx.Property.Parcel");
                    IAddress addr = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);

                    // When no gcParcel cell exists, ParcelID stays unset and LoadByID still runs
                    // on the empty parcel.
                    int nCol = FindCol(gRows[0].Cells, "gcParcel");
                    if (nCol > -1)
                    {
                        parcel.ParcelID = gRows[0].Cells[nCol].Value as string;
                    }
                    r = parcel.LoadByID();
                    // The link is attached only for a parcel found in the database, with both ends
                    // set before it joins the address's parcel links.
                    if (r.IsSuccess && !r.IsNoDataFound)
                    {
                        //Hook the object to the master address object
                        parcelLink.Parcel = parcel;
                        parcelLink.Address = addr;

                        //Add the new object back into the collection 
                        r = addr.AddressParcelLinks.Add(parcelLink);
                    }
                    // A NoDataFound result from the parcel lookup, or from the collection Add,
                    // shows the fixed "Parcel is not valid" message.
                    if (r.IsNoDataFound)
                    {
                        OpenMessageBox("Parcel is not valid");
                    }
                }
                //Refresh the grid incase of error and return - adding new rows to the grid
                RefreshCurrentGrid(VContext.SourceID);
            }
            return r;
        }

        /// <summary>
        /// sets up the AddressContactLink in state prior to updating the grid
        /// </summary>
        public Result OnBeforeContactLinkUpdate(params object[] keys)
        {
            Result r = Result.Success;
            IAddress addr = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);
            IAddressContactLink link = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);

            // keys[0] is parsed as an AddressContactLinkKey. The scratch link's Contact is pointed
            // at the matching link's contact, the same object, ahead of the grid update.
            if (keys.Length > 0 && link != null)
            {
                foreach (IAddressContactLink cmpAC in addr.AddressContactLinks)
                {
                    if (cmpAC.AddressContactLinkKey == int.Parse(keys[0].ToString()))
                    {
                        link.Contact = cmpAC.Contact;
                        break;
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Updates the Contact-Link returned through the Contact-Link popup.
        /// </summary>
        /// <param name="keys"></param>
        public Result AddrEditContactLinkRule(params object[] keys)
        {
            Result r = Result.Success;
            IAddressContactLink link = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);
            GridState contactLinkGridState = GetControlValContaining<GridState>("grdAddrCntc");
            IAddress address = CompList.GetById<IAddress>(_AddressCompListID);

            // Keeps the prior OwnerFromDate so that the date check below can put it back.
            DateTime dtOldOwnerFromDate = DateTime.MinValue;


            if (link != null && contactLinkGridState != null && address != null)
            {
                ArrayList arUpdatedRows = contactLinkGridState.UpdatedRows;


                foreach (IAddressContactLink AddressContactLink in address.AddressContactLinks)
                {
                    // The link is matched by the contact key in the first updated row. Only that
                    // row is applied, and the loop stops at the first link with that contact.
                    if (AddressContactLink.Contact.ContactKey == int.Parse(contactLinkGridState.UpdatedRows[0].Cells["Contact.ContactKey"].Value.ToString()))
                    {
                        foreach (GridState.GridCell cell in contactLinkGridState.UpdatedRows[0].Cells)
                        {
                            switch (cell.Column.ID)
                            {
                                case "ContactCapacity.Code":
                                    AddressContactLink.ContactCapacity.Code = cell.Value.ToString();
                                    break;
                                case "IsOwner":
                                    AddressContactLink.IsOwner = Converter.StringToBoolean(cell.Value.ToString());
                                    break;
                                case "OwnerFromDate":
                                    // The old value is captured just before the overwrite; the
                                    // other fields are assigned straight from the cell text.
                                    dtOldOwnerFromDate = AddressContactLink.OwnerFromDate;
                                    AddressContactLink.OwnerFromDate = DateTime.Parse(cell.Value.ToString());
                                    break;
                                case "OwnerToDate":
                                    AddressContactLink.OwnerToDate = DateTime.Parse(cell.Value.ToString());
                                    break;
                                case "IsOccupant":
                                    AddressContactLink.IsOccupant = Converter.StringToBoolean(cell.Value.ToString());
                                    break;
                                case "OccupantFromDate":
                                    AddressContactLink.OccupantFromDate = DateTime.Parse(cell.Value.ToString());
                                    break;
                                case "OccupantToDate":
                                    AddressContactLink.OccupantToDate = DateTime.Parse(cell.Value.ToString());
                                    break;
                            }
                        }
                        // If the owner-from date falls after a set owner-to date, only the from
                        // date is put back and a message is shown. Other edited fields keep their
                        // new values.
                        if (AddressContactLink.OwnerToDate != DateTime.MinValue && AddressContactLink.OwnerFromDate > AddressContactLink.OwnerToDate)
                        {
                            string strMessage = "";
                            // The "SearchApplet_Compare" resource string from the core resources
                            // is filled with two labelled dates, formatted by ToShortDateString in
                            // the current culture.
                            ServerApplication.Strings.LoadStringFromResourceFile(ref strMessage, "SearchApplet_Compare", "Welririx.Core", "Onwer From : " + AddressContactLink.OwnerFromDate.ToShortDateString(), "Onwer To : " + AddressContactLink.OwnerToDate.ToShortDateString());
                            AddressContactLink.OwnerFromDate = dtOldOwnerFromDate;
                            OpenMessageBox(strMessage);
                        }
                        // The grid is redrawn whether or not the date was rolled back, so it shows
                        // the values now on the link.
                        contactLinkGridState.Refresh(true);
                        break;
                    }
                }
            }
            return r;
        }

        #region private helpers
        /// <summary>
        /// Redraws the named grid, or every grid in the posted control values when that name is not
        /// a grid. It returns NoDataFound in every case.
        /// </summary>
        private Result RefreshCurrentGrid(String CurrentGrid)
        {
            Result r = Result.NoDataFound;

            //Refresh the grid so that we can get the error message on the create grid
            object oTmp = GetControlValue(CurrentGrid);
            if (oTmp is GridState)
            {
                ((GridState)oTmp).Refresh(true);
            }
            else
            {
                IDictionaryEnumerator en = VContext.ControlValues.GetEnumerator();
                if (en != null)
                {
                    while (en.MoveNext())
                    {
                        if (en.Value is GridState)
                        {
                            GridState g = en.Value as GridState;
                            g.Refresh(true);
                        }
                    }
                }
            }
            return r;
        }
        private int FindCol(GridState.GridCellCollection cells, string strColName)
        {
            // Returns the index of the last cell whose column UniqueID matches, or -1 when none
            // does. The loop does not break, so later matches win; for example, cells [gcA,
            // gcParcel] give 1.
            int nRet = -1;
            for (int i = 0; i < cells.Count; i++)
            {
                if (strColName.Equals(cells[i].Column.UniqueID))
                {
                    nRet = i;
                }
            }
            return nRet;
        }

        protected Result LoadAddress(int intAddrKey)
        {
            Result r = Result.Success;

            IAddress addr = Address;
            // Loads into the existing working address rather than a new component, so collections
            // and settings already on it stay attached.
            addr.AddressKey = intAddrKey;

            r = addr.LoadByKey();
            // The key goes back to 0 whatever the load result, so the loaded field values sit on
            // an address carrying key 0.
            addr.AddressKey = 0;

            return r;
        }

        /// <summary>
        /// The TabPanes group controls and must have the same application
        /// id forced onto them so that they'll properly save and load their
        /// state.
        /// </summary>
        protected void PutPageContextOntoTabPanes()
        {
            TabPane tp = (TabPane)FindControl("tabViewer");
            if (tp != null)
            {
                // foreach casts each child to TabPage, so every direct child of tabViewer must be
                // a TabPage.
                foreach (TabPage page in tp.Controls)
                {
                    page.AppletId = VContext.InstanceId;
                }
            }
        }

        protected void FixLabelOnConfirmPage()
        {
            // Works only on the confirmation page, where the lblCreateSuccess label exists;
            // elsewhere it does nothing.
            string lblCreateSuccessControlId = GetDecoratedName("lblCreateSuccess");
            if (lblCreateSuccessControlId != null && lblCreateSuccessControlId.Length > 0)
            {
                Welririx.UI.Web.Controls.Label lbl = (Welririx.UI.Web.Controls.Label)FindControl(lblCreateSuccessControlId);
                if (lbl != null)
                {
                    IAddress addr = (IAddress)CompList.GetByID(_AddressCompListID);

                    // Address message has been localized
                    string addressCreatedMessage = LoadLocalString("AddressCreated");

                    // Get the address
                    string sAddr = "";
                    addr.AsString(out sAddr);

                    // Add the address to the localized version of the text
                    string newAddressCreatedMessage = "";
                    // The local string is a format pattern with {0} for the address text. For
                    // example, "Address {0} added" and "12 Main St" give "Address 12 Main St
                    // added". An empty resource falls back to "Created " plus the address text.
                    if (addressCreatedMessage.Length > 0)
                    {
                        newAddressCreatedMessage = string.Format(addressCreatedMessage, sAddr);
                    }
                    else
                    {
                        newAddressCreatedMessage = "Created " + sAddr;
                    }
                    lbl.Text = newAddressCreatedMessage;
                }
            }
        }

        #endregion private helpers

        #region common and local rules

        public Result OnZoomAddress()
        {
            Result r = Result.Success;

            IAddress address = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);

            // The viewer gets the address key as a string; when it closes, BackFromUpdate reloads
            // the address by its key.
            r = CallChildApplet("Welririx.Property.AddressViewerApplet",
                                new EventDelegate(this.BackFromUpdate),
                                address.AddressKey.ToString());

            return r;
        }


        public Result BackFromUpdate(params object[] args)
        {
            Result r = Result.Success;

            IAddress addr = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);
            // Reloading picks up anything the viewer changed. The address must still hold a key
            // that exists in storage for the load to find it.
            r = addr.LoadByKey();

            return r;
        }

        public Result OnClickPopupAddress()
        {
            Result r = Result.Success;
            IAddress addr = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);
            DBOperativeCollection fields = new DBOperativeCollection();
            DBOperativeCollection wheres = new DBOperativeCollection();
            DBOperativeCollection orders = new DBOperativeCollection();
            // Turns the address fields already filled in into select, where and order lists for
            // the "Property" family.
            r = addr.GetSearchParams("Property", AddressBaseCreateApplet._AddressCompListID, fields, wheres, orders, false, false, true);

            // With no criteria, the popup opens empty instead of running an unfiltered query.
            if (wheres.Count > 0)
            {
                SqlBuilder sql = new SqlBuilder(Context.CurrentUser.GetProvider());
                DataSetPager dsp = null;

                if (sql != null)
                {
                    sql.InitializeQuery();
                }

                if (sql != null && r.IsSuccess && fields != null)
                {
                    sql.SetAllSelectColumns(fields);
                }
                if (sql != null && r.IsSuccess && wheres != null)
                {
                    sql.SetAllWhereOperatives(wheres);
                }

                if (orders != null && r.IsSuccess)
                {
                    // Each order item adds an ORDER BY on the first product family of that item,
                    // and r holds only the last AddOrderBy result.
                    foreach (IDOperativeByCommonID ido in orders)
                    {
                        r = sql.AddOrderBy(ido.ProductFamilyAndTableArray[0].sProductFamily, ido.QualifiedCommonID);
                    }
                }

                // The result set is capped at the system-wide maximum lookup count.
                sql.DataSource.MaxRecords = ServerApplication.SysConfig.MaximumLookups;

                if (r.IsSuccess)
                {
                    r = sql.ExecuteSql(ref dsp);
                }

                // The first table of the result becomes the popup's initial list. With no result
                // set, dtp stays null.
                DataTablePager dtp = null;
                if (dsp != null && dsp.Tables.Count > 0)
                {
                    dtp = dsp.Tables[0];
                }

                if (r.IsSuccess)
                {
                    r = OpenCustomSearchWindow(
                            new EventDelegate(this.OnAddrPopupClose),
                            true, true,
                            PagePath + AddressPopupOnlyPage,
                            dtp, wheres);
                }
            }
            else
            {
                r = OpenCustomSearchWindow(
                        new EventDelegate(this.OnAddrPopupClose),
                        true, false,
                        PagePath + AddressPopupOnlyPage);
            }

            return r;
        }

        public Result OnAddrPopupClose(params object[] keys)
        {
            Result r = Result.Success;
            object retval;
            // Defaults to 1, which the check below treats as no selection.
            int clickedKey = 1;

            if (keys != null && keys.Length > 0)
            {
                retval = keys[0];
            }
            else
            {
                retval = null;
            }

            // Accepts a GridState whose SelectedKey is a string or an int, or a bare int from the
            // caller. Anything else keeps the default.
            if (retval != null && retval is GridState)
            {
                if (((GridState)retval).SelectedKey is string)
                {
                    string sClickedKey = (string)((GridState)retval).SelectedKey;
                    if (sClickedKey != null && sClickedKey.Length > 0)
                    {
                        clickedKey = int.Parse(sClickedKey);
                    }
                }
                else if (((GridState)retval).SelectedKey is int)
                {
                    clickedKey = (int)((GridState)retval).SelectedKey;
                }
            }
            else if (retval is int)
            {
                clickedKey = (int)retval;
            }

            // Keys of 1 or below are ignored. A real selection loads that address and then
            // rebuilds the address panel through the subclass rule.
            if (clickedKey > 1)
            {
                r = this.LoadAddress(clickedKey);

                r += Rule_AddrPanelDropdown();
            }
            return r;
        }

        /// <summary>
        /// Subclass rule that rebuilds the address entry panel. OnAddrPopupClose calls it with no
        /// arguments after loading an address.
        /// </summary>
        public abstract Result Rule_AddrPanelDropdown(params object[] keys);

        /// <summary>
        /// Page path, relative to PagePath, of the address search popup used by
        /// OnClickPopupAddress.
        /// </summary>
        public abstract string AddressPopupOnlyPage
        {
            get;
        }

        /// <summary>
        /// Sets strSwapPage only when the address type differs from the panel recorded in
        /// m_nCurSwap; an empty string means keep the current panel. For example, with m_nCurSwap
        /// at -1 and an Intersection address, m_nCurSwap becomes 1 and the intersection page is
        /// returned. A second call returns "".
        /// </summary>
        protected Result ConvertAddrTypeToPage(out string strSwapPage)
        {
            Result r = Result.Success;
            IAddress addr = CompList.GetByID(AddressBaseCreateApplet._AddressCompListID) as IAddress;

            strSwapPage = "";

            if (addr != null)
            {
                if (addr is ITypedAddress)
                {
                    ITypedAddress tAddr = addr as ITypedAddress;

                    switch (tAddr.Type)
                    {
                        case AddressType.Street:
                            if (m_nCurSwap != 0)
                            {
                                m_nCurSwap = 0;
                                strSwapPage = this.AddressPanelStreetPage;
                            }
                            break;
                        case AddressType.Intersection:
                            if (m_nCurSwap != 1)
                            {
                                m_nCurSwap = 1;
                                strSwapPage = this.AddressPanelIntersectionPage;
                            }
                            break;
                        case AddressType.Block:
                            if (m_nCurSwap != 2)
                            {
                                m_nCurSwap = 2;
                                strSwapPage = this.AddressPanelBlockPage;
                            }
                            break;
                        case AddressType.Range:
                            if (m_nCurSwap != 3)
                            {
                                m_nCurSwap = 3;
                                strSwapPage = this.AddressPanelRangePage;
                            }
                            break;
                        // An unknown type gives no page and leaves m_nCurSwap as it was.
                        default:
                            strSwapPage = "";
                            break;
                    }
                }
                else
                {
                    // An address without ITypedAddress is treated as a street address.
                    if (m_nCurSwap != 0)
                    {
                        m_nCurSwap = 0;
                        strSwapPage = this.AddressPanelStreetPage;
                    }
                }
            }

            return r;
        }

        public Result Rule_Save()
        {
            Result r = Result.Success;
            IAddress addr = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);

            // Nothing is saved unless every page control passes validation; r then stays Success.
            if (base.ValidatePageControls())
            {
                bool bPerformAdd = true;

                // Trimmed box text; a null control value stays null thanks to ?. and leads to the
                // branch that clears the management group.
                string strProfIdFromControl = ((string)GetControlValueContaining("ebManagementGroupId"))?.Trim();
                if (strProfIdFromControl != null && strProfIdFromControl != string.Empty)
                {
                    // A lookup happens only when the typed ID differs from the current group. An
                    // unchanged ID keeps the group object as it is.
                    if (strProfIdFromControl != addr.ManagementGroup.ContractorId)
                    {
                        IContactIdentity ci = (IContactIdentity)NewComponent("Welririx.Resources.ContactIdentity");
                        ci.ContractorId = strProfIdFromControl;

                        r = ci.LoadByContractorId();
                        if (r.IsSuccess)
                        {
                            // An unknown contractor ID puts the message on the ID box and blocks
                            // the add. The successful validation result keeps r in the success
                            // state.
                            if (r.IsNoDataFound)
                            {
                                string sCtrlId = GetDecoratedName("ebManagementGroupId");
                                string sMsg = "Invalid Licensed Professional ID";
                                r = SetValidationMessage(sCtrlId, sMsg);
                                bPerformAdd = false;
                            }
                            else
                            {
                                addr.ManagementGroup = ci;
                            }
                        }
                    }
                }
                else
                {
                    addr.ManagementGroup = null;
                }

                if (r.IsSuccess)
                {
                    if (bPerformAdd)
                    {
                        // The add happens only after the group checks. On success the view moves
                        // to the confirm-and-add-another page.
                        r = addr.Add();
                        if (r.IsSuccess)
                        {
                            SetViewPage(PagePath + "/AddressConfirmAndAddAnother.aspx", true);
                        }
                    }
                }
            }
            return r;
        }
        public Result OnContractorPopup()
        {
            Result r = Result.Success;
            string ebManagementGroupId = (string)GetControlValContaining("ebManagementGroupId");

            // The lookup applet is seeded with the text in the ID box; its choice comes back to
            // OnContractorPopupClosed.
            r = CallChildApplet("Welririx.Resources.ContractorLookupApplet",
                                new EventDelegate(this.OnContractorPopupClosed),
                                ebManagementGroupId);
            return r;
        }

        public Result OnContractorPopupClosed(params object[] val)
        {
            Result r = Result.Success;

            // val[0] must be a boxed int identity key, and -1 means the lookup closed without a
            // choice.
            int idKey = (int)val[0];

            if (idKey != -1)
            {
                IContactIdentity ci = (IContactIdentity)NewComponent("Welririx.Resources.ContactIdentity");
                ci.IdentityKey = idKey;
                // The chosen identity becomes the management group. Its contractor ID is written
                // to the box, which keeps Rule_Save's comparison from looking it up again.
                ci.LoadByKey();
                IAddress addr = (IAddress)CompList.GetByID(AddressBaseCreateApplet._AddressCompListID);
                addr.ManagementGroup = ci;
                SetControlValueContaining("ebManagementGroupId", ci.ContractorId);
            }

            return r;
        }
        #endregion


        /// <summary>
        /// These four pages are returned by ConvertAddrTypeToPage for street, intersection, block
        /// and range addresses in that order.
        /// </summary>
        public abstract string AddressPanelStreetPage { get; }
        public abstract string AddressPanelIntersectionPage { get; }
        public abstract string AddressPanelBlockPage { get; }
        public abstract string AddressPanelRangePage { get; }

    }

}
