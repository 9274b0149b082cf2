/*
 * Drives a modal dialog that creates or updates relationships between one source address and one
 * or more destination addresses. InitView fills the component list with source and destination
 * address collections and a template relationship copied from the caller, then opens the dialog.
 * The mode flags it sets survive postbacks through the state save and retrieve overrides. While
 * the dialog is open, the address search popup, grid deletes and OnSetSourceAddress change the
 * address collections. UpdateRelationship validates the input, and SaveChanges builds one
 * relationship per destination from the template, passes the collection to the parent and closes
 * the dialog.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;

using Welririx.Admin;
using Welririx.Content;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Identities;
using Welririx.Activity;
using Welririx.Core.Business;
using Welririx.Core.Business.Users;
using Welririx.Core.Categories;
using Welririx.Data;
using Welririx.Lookup;
using Welririx.Property.CrossComponents;
using Welririx.Search;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.GenericExceptions;

namespace Welririx.Property
{
    public class CreateRelationshipApplet : Welririx.UI.Web.InfoViewerApplet
    {
        /// <summary>
        /// True in create mode and false in update mode; it chooses the page URL, the window size
        /// and the close action, and it is stored under the CURRENT_ACTION state key.
        /// </summary>
        bool _IsNew = true;

        /// <summary>
        /// Stored under the IsSource state key; it decides which address EditingAddress returns.
        /// </summary>
        bool _IsSource = true;

        /// <summary>
        /// These accessors look up components by the IDs that InitView registers, so they depend on
        /// InitView having run for this applet state.
        /// </summary>
        private IAddressRelationshipCollection Relationships
        {
            get { return (IAddressRelationshipCollection)this.CompList.GetByID( "Relationships" ); }
        }

        private IAddressRelationship Relationship
        {
            get { return (IAddressRelationship)this.CompList.GetByID( "Relationship" ); }
        }

        private IAddressCollection RelationshipSourceAddresses
        {
            get { return (IAddressCollection)this.CompList.GetByID( "SourceAddresses" ); }
        }

        private IAddress RelationshipSourceAddress
        {
            get { return (IAddress)this.CompList.GetByID( "SourceAddress" ); }
        }

        private IAddressCollection RelationshipDestinationAddresses
        {
            get { return (IAddressCollection)this.CompList.GetByID( "DestinationAddresses" ); }
        }

        private IAddress RelationshipDestinationAddress
        {
            get { return (IAddress)this.CompList.GetByID( "DestinationAddress" ); }
        }

        /// <summary>Returns the address being processed: either the destination or the source one.</summary>
        private IAddress EditingAddress
        {
            // When _IsSource is true the destination is returned, otherwise the source.
            get { return this._IsSource ? this.RelationshipDestinationAddress : this.RelationshipSourceAddress; }
        }

        protected override string PageUrl
        {
            get
            {
                // Create mode uses a fixed page name; update mode gets the page name from
                // AddressLocaleHelper.
                if (this._IsNew)
                    return this.PagePath + "/CreateRelationship.aspx";
                else
                    return this.PagePath + "/" + AddressLocaleHelper.GetUpdateRelationshipPageName();
            }
        }

        #region Applet Overrides


        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues(); 


            return result;
        }


        protected override Result RetrieveStateSettings()
        {
            Result result = base.RetrieveStateSettings();

            // Unboxing to bool requires both keys to have been written earlier by
            // SaveStateSettings.
            this._IsNew = (bool)this.GetStateValue( "CURRENT_ACTION" );
            this._IsSource = (bool)this.GetStateValue( "IsSource" );
            return result;
        }

        protected override void SaveStateSettings( bool final )
        {
            base.SaveStateSettings( final );

            this.SaveStateValue( "CURRENT_ACTION", this._IsNew );
            this.SaveStateValue( "IsSource", this._IsSource );
        }

        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();

            // Clears the same two keys that SaveStateSettings and RetrieveStateSettings use.
            this.ClearStateValue( "CURRENT_ACTION" );
            this.ClearStateValue( "IsSource" );
        }
        #endregion Applet Overrides

        #region Public Methods
        /// <summary>
        /// Must run before the other handlers: it sets both mode flags, registers the six component
        /// IDs the private accessors read, and copies the caller's relationship into the template.
        /// </summary>
        public Result InitView( bool isNew, IAddressRelationship relationship, bool isSource ) 
        {
            Result result = Result.Success;
            this._IsNew = isNew;
            this._IsSource = isSource;
            
            string winTitle = this.LoadLocalString( this._IsNew ? "CreateRelationshipTitle" : "UpdateRelationshipTitle" );

            // Init child
            try
            {
                //Source Component
                this.CompList.Add( "Welririx.Property.AddressCollection", "SourceAddresses" );
                // The caller's source address is registered as SourceAddress and becomes element 0
                // of SourceAddresses, which the reflexive check, the popup filter and SaveChanges
                // all read.
                this.CompList.Add( "SourceAddress", relationship.Source );
                this.RelationshipSourceAddresses.Add( this.RelationshipSourceAddress );

                //Destination Component
                this.CompList.Add( "Welririx.Property.AddressCollection", "DestinationAddresses" );
                this.CompList.Add( "DestinationAddress", relationship.Destination );
                // In create mode the destination collection stays empty until addresses are picked
                // in the search popup; update mode starts with the relationship's existing
                // destination.
                if ( !this._IsNew )
                {//For Update Mode
                    this.RelationshipDestinationAddresses.Add( this.RelationshipDestinationAddress );
                }

                //Populating the Relationship collection and target
                this.CompList.Add( "Welririx.Property.AddressRelationshipCollection", "Relationships" );
                this.CompList.Add( "Welririx.Property.AddressRelationship", "Relationship" );

                // Relationship becomes element 0 of Relationships and acts as the template whose
                // relationship types, dates and comments SaveChanges copies to every destination.
                this.Relationships.Add( this.Relationship );
                this.Relationship.SourceRelationship = relationship.SourceRelationship;
                this.Relationship.DestinationRelationship = relationship.DestinationRelationship;
                this.Relationship.Source = relationship.Source;
                this.Relationship.Destination = relationship.Destination;
                this.Relationship.ExpireDate = relationship.ExpireDate;
                this.Relationship.EffectiveDate = relationship.EffectiveDate;
                this.Relationship.Comments = relationship.Comments;
                // The key is set only on this template, so in update mode element 0 carries the
                // existing record's key, while relationships that SaveChanges appends get no key
                // here.
                this.Relationship.AddressRelationshipKey = relationship.AddressRelationshipKey;
            }
            catch ( Exception exp )
            {
                // A setup failure is added to the result as critical; execution continues and the
                // dialog still opens.
                result += new Result( -1L, ResultSeverity.Critical, exp );
            }
            // Create mode opens with the sizes 620 and 486, update mode with the larger 1010 and
            // 620.
            if ( this._IsNew )
                OpenModalWindow( this.PageUrl, 620, 486, winTitle );
            else
                OpenModalWindow( this.PageUrl, 1010, 620, winTitle );

            return result;
        }
        #endregion Public Methods

        #region Event Handlers
        #region Applet Events
        /// <summary>Called when the physical page gets loaded for the first time.</summary>
        /// <returns>A result summary of operations completed within this method handler.</returns>
        protected override Result InitialLoad()
        {
            Result result = Result.Success;



            return result;
        }
        #endregion Applet Events


        /// <summary>
        /// The checks run in order, and the first one that fails returns without saving. If page
        /// control validation fails, Success is returned unchanged. Otherwise a failing
        /// ValidateSelectedAddress result is returned, and a localized message is shown for no
        /// destinations, a reflexive pair, or a missing relationship type.
        /// </summary>
        public Result UpdateRelationship()
        {
            Result result = Result.Success;
            if ( this.ValidatePageControls() == true )
            {
                result = this.ValidateSelectedAddress();
                if ( result.HasFailed ) return result;

                // In create mode this message appears until the popup has added at least one
                // address.
                if ( this.RelationshipDestinationAddresses.Count == 0 )
                {
                    return this.OpenMessageBox( this.LoadLocalString( "NoAddressDefined" ) );
                }

                // Only element 0 of each collection is compared here; the popup handler already
                // skips picks equal to the source key.
                if ( this.RelationshipDestinationAddresses.Count > 0
                    && ( this.RelationshipSourceAddresses[0] as IAddress ).AddressKey == ( this.RelationshipDestinationAddresses[0] as IAddress ).AddressKey )
                {
                    return this.OpenMessageBox( this.LoadLocalString( "MsgReflexiveRelationship" ) );
                }

                // A null record for either relationship type produces the same
                // MsgMissingRelationship message.
                if ( ( this.Relationships[0] as IAddressRelationship ).SourceRelationship.IsNullRec )
                {
                    return this.OpenMessageBox( this.LoadLocalString( "MsgMissingRelationship" ) );
                }

                if ( ( this.Relationships[0] as IAddressRelationship ).DestinationRelationship.IsNullRec )
                {
                    return this.OpenMessageBox( this.LoadLocalString( "MsgMissingRelationship" ) );
                }

                return this.SaveChanges();
            }
            return result;
        }

        /// <summary>
        /// Walks the destinations by index and grows Relationships to one entry per destination.
        /// For example, with three destinations and only the template, new relationships are
        /// created at indexes 1 and 2. All three get source 0, their own destination, and the
        /// template's types, dates and comments.
        /// </summary>
        private Result SaveChanges()
        {
            Result result = Result.Success;

            int i = 0;
            foreach ( IAddress addr in this.RelationshipDestinationAddresses )
            {
                // Count <= i means no relationship exists yet at this index, so one is created
                // before it is filled in.
                if ( this.Relationships.Count <= i )
                {
                    IAddressRelationship relship = (IAddressRelationship) this.NewComponent( "Welririx.Property.AddressRelationship" );
                    this.Relationships.Add( relship );
                }
                try
                {
                    (this.Relationships[i] as IAddressRelationship).Source = (IAddress) this.RelationshipSourceAddresses[0];
                    (this.Relationships[i] as IAddressRelationship).SourceRelationship = (this.Relationships[0] as IAddressRelationship).SourceRelationship;
                    (this.Relationships[i] as IAddressRelationship).Destination = (IAddress) this.RelationshipDestinationAddresses[i];
                    (this.Relationships[i] as IAddressRelationship).DestinationRelationship = (this.Relationships[0] as IAddressRelationship).DestinationRelationship;
                    (this.Relationships[i] as IAddressRelationship).ExpireDate = (this.Relationships[0] as IAddressRelationship).ExpireDate;
                    (this.Relationships[i] as IAddressRelationship).EffectiveDate = (this.Relationships[0] as IAddressRelationship).EffectiveDate;
                    (this.Relationships[i] as IAddressRelationship).Comments = (this.Relationships[0] as IAddressRelationship).Comments;
                }
                catch ( Exception exp )
                {
                    result += new Result( -1L, ResultSeverity.Critical, exp );
                }

                // Relationship types are reloaded by key only while no error has been recorded.
                // The template's source type is reloaded on every pass, followed by the
                // destination type of entry i.
                if ( result.IsSuccess )
                {
                    result += ( this.Relationships[0] as IAddressRelationship ).SourceRelationship.LoadByKey();
                    if (result.IsSuccess) 
                    {
                        result += (this.Relationships[i] as IAddressRelationship).DestinationRelationship.LoadByKey();
                    }
                }
                i++;
            }

            // The collection is handed to the parent before the dialog closes, only when every
            // destination was filled in; a failure keeps the dialog open and is shown.
            if ( result.HasFailed ) return result;
            SaveStateValueToParent( "AddressRelationships", Relationships );

            // Update mode closes with Replace and create mode with Add; both pass true.
            if ( !this._IsNew )
                this.CloseModalView( true, "Replace" );
            else
                this.CloseModalView( true, "Add" );

            return result;
        }

        /// <summary>
        /// Closes without writing AddressRelationships to the parent.
        /// </summary>
        public Result CancelChanges()
        {
            return this.CloseModalView();
        }

        /// <summary>Performs a search and creates a collection of destination addresses.</summary>
        /// <returns>A result summary of operations completed within this method handler.</returns>
        public Result OnAddAddress()
        {
            Result result = Result.Success;

            // OnAddressPopupClose is registered as the callback, so the picked rows arrive there
            // when the popup closes.
            result = OpenCustomSearchWindow(new EventDelegate(OnAddressPopupClose), true, false, PagePath + "/" + AddressLocaleHelper.GetAddressPopupOnlyPageName(), true, false, "Property", "Address.ExpireDate");

            return result;
        }

        /// <summary>
        /// keys[0] is expected to be the popup's GridState. Anything else, or a grid with no
        /// selected rows, leaves the destinations unchanged.
        /// </summary>
        public Result OnAddressPopupClose(params object[] keys)
        {
            Result result = Result.Success;
            object selRow = null;

            if (keys != null && keys.Length > 0)
                selRow = keys[0];
            else
                selRow = null;

            string[] selectedKeys = null;
            int cnt = 0;

            if (selRow != null && selRow is GridState && ((GridState)selRow).SelectedRows.Count > 0)
            {
                selectedKeys = new string[((GridState)selRow).SelectedRows.Count];

                foreach (GridState.GridRow grdrow in ((GridState)selRow).SelectedRows)
                {
                    foreach (GridState.GridCell cell in grdrow.Cells)
                    {
                        // Only the cell bound to Address.AddressKey is taken from each selected
                        // row, so selectedKeys[n] holds the key of the n-th selected row.
                        if (cell.Column.ID != null && cell.Column.Bind.CompareTo("Address.AddressKey") == 0)
                        {
                            selectedKeys[cnt] = cell.Value.ToString();
                            break;
                        }
                    }
                    cnt++;
                }
            }
            
            if (selectedKeys != null && selectedKeys.Length > 0)
            {
                int i = 0;
                foreach (string skey in selectedKeys)
                {
                    int InputAddressKey = int.Parse(skey);
                    // A pick equal to the source address key is skipped without using up an index,
                    // so no reflexive destination is added.
                    if ((this.RelationshipSourceAddresses[0] as IAddress).AddressKey != InputAddressKey)
                    {
                        // Destinations are written from index 0 onward and existing entries are
                        // reused. For example, with two destinations present and one new pick, the
                        // entry at index 0 is reloaded with the new key and index 1 stays as it
                        // was.
                        if (this.RelationshipDestinationAddresses.Count <= i)
                        {
                            IAddress addrs = (IAddress)this.NewComponent("Welririx.Property.Address");
                            this.RelationshipDestinationAddresses.Add(addrs);
                        }
                        (this.RelationshipDestinationAddresses[i] as IAddress).AddressKey = InputAddressKey;
                        // Load results are accumulated, so one failed address does not stop the
                        // remaining picks from loading.
                        result += (this.RelationshipDestinationAddresses[i] as IAddress).Load();
                        i++;
                    }
                }

                // Refresh the grid to display the newly added or removed addresses
                GridState gState = this.GetControlValContaining<GridState>("addressesGrid");
                gState.Refresh(true);
            }
            return result;
        }

        public Result OnDeleteAddress()
        {
            Result result = Result.Success;
            GridState gState = GetControlValContaining<GridState>("addressesGrid");

            // Only the first deleted key is handled per call, and only the first destination with
            // that key is removed. The loop breaks right after Remove so enumeration does not
            // continue over the changed collection.
            if (gState != null && gState.DeletedKeys.Count > 0)
            {
                int deletedKey = Converter.CastToInt(gState.DeletedKeys[0]);

                foreach (IAddress addr in this.RelationshipDestinationAddresses)
                {
                    if (addr.AddressKey == deletedKey)
                    {
                        this.RelationshipDestinationAddresses.Remove(addr);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>Populates form fields with full address data.</summary>
        /// <param name="intAddrKey">Key of the address that should be loaded into address component.</param>
        /// <returns>A result summary of operations completed within this method handler.</returns>
        protected Result LoadAddress( int intAddrKey )
        {
            Result result = Result.Success;

            // Uses the component registered as Address and loads it through LoadByKey, unlike the
            // popup handlers, which call Load.
            IAddress curr = (IAddress)this.CompList.GetByID("Address");
            curr.AddressKey = intAddrKey;
            result = curr.LoadByKey();
            
            return result;
        }

        public Result OnSetSourceAddress( params object[] args )
        {
            Result result = Result.Success;

            // args[0] must be a comma-separated string of integer keys, such as "12,40". Key n
            // goes into the existing source entry at index n, so there must be at least as many
            // source entries as keys; InitView creates one.
            string addrKeys = (string)args[0];
            string[] inputKeys = addrKeys.Split( ',' );
            int i = 0;
            foreach ( string addrKey in inputKeys )
            {
                int inputAddrKey = int.Parse( addrKey );

                (this.RelationshipSourceAddresses[i] as IAddress).AddressKey = inputAddrKey;
                result += (this.RelationshipSourceAddresses[i] as IAddress).Load();

                i++;
            }

            return result;
        }

        /// <summary>
        /// Acts only when the address chosen by EditingAddress has unsaved changes. It queries
        /// Property addresses by that key and, if exactly one row matches, reloads the address from
        /// it, dropping the edits. With zero or several matches the address stays as it is. Only
        /// the query's result is returned, not the reload's.
        /// </summary>
        private Result ValidateSelectedAddress()
        {
            Result result = Result.Success;

            if ( this.EditingAddress.IsDirty() )
            {
                int addrKey = this.EditingAddress.AddressKey;
                DBOperativeCollection dbOpCol = new DBOperativeCollection();
                dbOpCol.Add( new IDOperativeByCommonID( "Property", "Address.AddressKey", ComparisonOperator.EqualsTo, addrKey ) );

                IAddressCollection addrCol = (IAddressCollection)this.NewComponent( "Welririx.Property.AddressCollection" );
                addrCol.Clear();
                result = addrCol.Load( dbOpCol );

                if(addrCol.Count == 1) 
                {
                    this.EditingAddress.AddressKey = ((IAddress)addrCol[0]).AddressKey;
                    this.EditingAddress.Load();
                }
            }
            return result;
        }
        #endregion Event Handlers
    }
}
