/*
 * Drives the address viewer: it builds the set of components the page binds to, loads one address
 * by key, opens the viewer page for that address's country, and answers the rules fired by tabs,
 * grids, popups and message boxes. Every rule reaches the address through the CompList entry with
 * ID "Address", so SetDefaultValues must run first, and then InitView, a navigation handler or a
 * popup close must load a key. Relationship edits stay in memory with small temporary keys counted
 * in page state, and UpdateRelationshipLinks writes them back in one named transaction together
 * with a delete list also kept in state. Liens, contacts, parcels, assets, positions and services
 * are written through their own components, after which the matching grid is reloaded or
 * refreshed. Many actions open a child applet, a search window or a message box and finish in a
 * callback that reads shared state values or a shared CompList component, so those must be filled
 * before the callback and cleared after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Web;
using System.Web.UI;

using Welririx.AssetManagement;
using Welririx.Billing;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Localization.AddressLocaleWorkhorse;
using Welririx.Property;
using Welririx.Resources;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;


namespace Welririx.Property
{
    /// <summary>
    /// Applet behind the address viewer pages; it keeps its working components in CompList under
    /// fixed IDs and reaches page controls, page state and client commands through inherited
    /// helpers such as GetControlValue, SaveStateValue and Page.AddCommand.
    /// </summary>
    public class AddressViewerApplet : InfoViewerApplet
    {
		/// <summary>
		/// Codes placed in the Result objects this applet builds; ValidateAccountFields returns
		/// INVALIDData (13), and OnEditAccountFields tests for exactly that code to show a
		/// validation message instead of saving.
		/// </summary>
		public enum  AppletErrorCode
		{
			CANNOTOpenSelectForm = 1,
			DUPFound = 2,
			INVALIDStreetName = 3,
			NOTFOUNDControl = 4,
			NULLComponent = 5,
			NULLObject = 6,
			FAILEDload = 7,
			FAILEDGeneric = 8,
			FAILEDOperation = 9,
			NULLComponentINCompList = 10,
			FAILEDTOCreateAnObject =11,
			FAILEDTOLoad = 12,
			INVALIDData = 13,
		};

		#region Constants
        /// <summary>
        /// Constants for the edit boxes of the controls
        /// </summary>
        private const string CTRL_EB_STNUM           = "ebStNum";
        /// <summary>
        /// The Street-prefixed names are the number, high number and compass boxes used on the AU,
        /// NZ and GB layouts, while the unprefixed ones are used for US and CA addresses; the sub
        /// designation box ebStSub is shared by all layouts, as SetAddressControlVisiblity shows.
        /// </summary>
        private const string CTRL_EB_STNUM2          = "StreetebStNum";
        private const string CTRL_EB_STNUMHI         = "ebStNumHigh";
        private const string CTRL_EB_STNUMHI2        = "StreetebStNumHigh";
        private const string CTRL_EB_COMPDIR         = "ebCompassDir";
        private const string CTRL_EB_COMPDIR2        = "StreetebCompassDir";
        private const string CTRL_EB_FLATNUM         = "StreetebFlatNum";
        private const string CTRL_EB_STTO         = "StreetebStTo";
        private const string CTRL_EB_SUBDESGN        = "ebStSub";
        private const string CTRL_LBL_SLASH          = "SlashLabel";
        private const string CTRL_LBL_TO             = "ToLabel";

        /// <summary>
        /// Literal for the label attributes
        /// </summary>
        private const string CTRL_ATTRIBUTE_VISIBLE   = "Visible";
        private const string CTRL_ATTRIBUTE_LBLTIP    = "LabelTip";
        private const string CTRL_ATTRIBUTE_LBLTXTVAL = "LabelTextValue";

		/// <summary>
		/// Resource keys written as label tip and label text onto the street number box by
		/// LoadStreetBlockEditBoxTip; street and range types get the house-number tip with the
		/// street-number text, block types get the block-number pair.
		/// </summary>
		private const string LCLSTRING_STNUMTIP  = "StreetNumberTip";
		private const string LCLSTRING_STNUM     = "StreetNumber";

		private const string LCLSTRING_BLKNUMTIP  = "BlockNumberTip";
		private const string LCLSTRING_BLKNUM     = "BlockNumber";

		private const string LCLSTRING_HOUSENUMTIP    = "HouseNumberTip";
		private const string LCLSTRING_HOUSENUM       = "HouseNumber";

        /// <summary>
        /// Constant moniker for ManageAddressServices
        /// </summary>
		private const string m_ADDRESSACCOUNTFIELDS          = "AddressAccountFieldsCollection";
		/// <summary>
		/// CompList IDs for the account fields, address services and account services collections
		/// that SetDefaultValues registers; the Moniker constants below name the component types
		/// NewComponent creates for them.
		/// </summary>
		private const string m_ADDRESSSERVICES               = "AddressServices";
		private const string m_ACCOUNTSERVICES               = "AccountServices";
		private const string m_ADDRESACCOUNTFIELDSMoniker  = "Welririx.Billing.AddressAccountFieldsCollection";
		private const string m_ADDRESSERVICESMoniker  = "Welririx.Billing.AddressServiceCollection";
		private const string m_ACCOUNTSERVICESMoniker  = "Welririx.Billing.AccountServiceCollection";
		private const string m_MANAGEADDRESSSERVICEAPPLETMoniker  = "Welririx.Property.ManageAddressServiceApplet";
		private const string m_ADDRESSSERVICEMoniker  = "Welririx.Billing.AddressService";
		private const string m_CreateAddressServices  = "CreateAddressServicesRun";
		private const string m_MSGREMOVEADDRESSSERVICE  = "RemoveAddressService";
		private const string m_MSGLABELREMOVEADDRESSSERVICE  = "RemoveAddressServiceMessageModal";
		private const string m_REMOVEADDRESSSERVICEWINDOWtitle  = "RemoveAddressServiceTitle";
		/// <summary>
		/// State key naming which page the applet is serving: InitView stores the viewer page name
		/// and OnDeleteAddressService stores the confirmation page URL, and InitialLoad compares
		/// against the latter to choose between rendering the confirmation label and setting up the
		/// viewer.
		/// </summary>
		private const string m_SVPAGEType  = "PageType";
		/// <summary>
		/// Width and height in pixels of the modal confirmation window that OnDeleteAddressService
		/// opens when account services still use the service being removed.
		/// </summary>
		private const int m_CONFIRMWidth  = 665;
		private const int m_CONFIRMHeight  = 330;
		private const string m_SVDONEButtonAction  = "DoneButtonAction";
		private const string m_CONFIRMATIONAccountGrid  = "gdAccounts";
		/// <summary>
		/// State key for the address service key taken from the deleted services grid row; it
		/// outlives the modal window or message box so OnConfirmRemoveServices and
		/// DeleteAcctService can read it, and CleanUpStateSettings clears it.
		/// </summary>
		private const string m_SVAddressService  = "AddressServiceKey";
		private const string m_CONFIRMATIONPageUrl  = "AddrTabServicesAccounts.aspx";
		private const string m_SERVICESTABPageUrl  = "AddressViewerTabServices.ascx";
		private const string m_MESSAGELabel  = "lblMessage";
		private const string m_STOPDATEEDITBox  = "ebStopDate";
		private const string m_SERVICESGrid  = "gdServices";
		private const string m_ADDRESSACCOUNTFIELDSGrid  = "gdAddressAccountFields";
		private const string m_DUPLICATESERVICEEXISTS  = "DuplicateServiceExists";

		/// <summary>
		/// Control ID passed to RefreshAddrLienGrid after a lien is edited, deleted or resolved.
		/// </summary>
		private const string sgrdAddressLienID         = "_ctl2_grdAddrLien";
        private const string m_ADDRESSLIENMoniker      = "Welririx.Property.AddressLien";
		private const string m_ADDRESSLIEN             = "AddressLien";
		private const string m_ADDRESSCONTACTLINK      = "AddressContactLink";
		private const string m_ASSETLOCATIONCOLLECTION = "AssetLocationCollection";

        #endregion Constants

        #region Relationships
        /// <summary>
        /// CompList access token for Relationships grid.
        /// </summary>
        private const string _RelationshipsGridID = "gdRelationships";

        /// <summary>
        /// CompList ID of the address component that every rule works on; the Address property and
        /// most methods look it up with GetByID under this ID.
        /// </summary>
        private const string _AddressCompListID = "Address";
        /// <summary>
        /// State key for the counter that hands out temporary relationship keys; SetDefaultValues
        /// starts it at 1 and each new relationship takes the incremented value, so unsaved rows
        /// carry small keys which UpdateRelationshipLinks inserts while they are below 1000.
        /// </summary>
        private const string _RelationshipCountStateId = "RelationshipCount";
        /// <summary>
        /// State key for the collection of stored relationships the user removed from the grid;
        /// DeleteRelationship appends to it and UpdateRelationshipLinks deletes its members and
        /// clears it after a successful commit.
        /// </summary>
        private const string _RelationshipDeleteStateId = "DeleteRelationships";

        #endregion

        #region Relationship Props
        /// <summary>
        /// The Adress Object.
        /// </summary>
        private IAddress Address
        {
            // Casts the CompList entry; a missing entry gives null through the cast, while an
            // entry of another type throws InvalidCastException.
            get { return (IAddress)CompList.GetByID(_AddressCompListID); }
        }
        #endregion

        /// <summary>
        /// The page address is always the US layout here, whereas InitView opens the
        /// country-specific viewer page itself.
        /// </summary>
        protected override string PageUrl
        {
            get
            {
                return PagePath + "/AddrUSViewer.aspx";
            }
        }

        #region Page Events
        /// <summary>
        /// Set the Default Values for the page
        /// </summary>
        protected override Result SetDefaultValues()
        {
            // Builds the component set only when the base defaults succeeded; on failure the base
            // result is returned untouched and CompList is left as it was.
            Result res = base.SetDefaultValues();
            if (res.IsSuccess)
            {
                // Clearing first means components from a previously viewed address cannot be
                // picked up by GetByID after the applet is reused.
                if (CompList != null)
                    CompList.Clear();
                // Registered by moniker under _AddressCompListID so that CompList creates the
                // address component itself; later code reads it back with GetByID.
                CompList.Add("Welririx.Property.Address", _AddressCompListID);

                // Seed for temporary relationship keys; CreateNewRelationship and
                // OnAddRelationship increment it before use, so the first draft after a fresh
                // start gets key 2, the next 3, and so on.
                SaveStateValue(_RelationshipCountStateId, 1);
                IAddressRelationshipCollection aarc = (IAddressRelationshipCollection)NewComponent("Welririx.Property.AddressRelationshipCollection", CurrentUser);
                // An empty delete list is stored in page state rather than CompList so
                // DeleteRelationship can keep appending to it across rules until
                // UpdateRelationshipLinks consumes it.
                SaveStateValue(_RelationshipDeleteStateId, aarc);
				// Account Fields Collection
				IAddressAccountFieldsCollection piaafc = NewComponent(m_ADDRESACCOUNTFIELDSMoniker, CurrentUser) as IAddressAccountFieldsCollection;
				// Each optional collection is registered only when NewComponent returned the
				// expected interface; several rules that later read these IDs test for null and
				// report NULLComponent instead of failing.
				if(piaafc != null)
				{
					CompList.Add(piaafc, m_ADDRESSACCOUNTFIELDS);
				}
				// Address Service collection
				IAddressServiceCollection piasc = NewComponent(m_ADDRESSERVICESMoniker, CurrentUser) as IAddressServiceCollection;
				if(piasc != null)
				{
					CompList.Add(piasc, m_ADDRESSSERVICES);
				}
				// Account Service collection
				IAccountServiceCollection piascacoll = NewComponent(m_ACCOUNTSERVICESMoniker) as IAccountServiceCollection;
				if(piascacoll != null)
				{
					CompList.Add(piascacoll, m_ACCOUNTSERVICES);
				}
				//Lien collection for the Address Lien grid
				IAddressLien addrLien = NewComponent(m_ADDRESSLIENMoniker) as IAddressLien;
				// One lien component serves every lien row: AddrEditLienRule and
				// AddrDeleteLienRule set its LienKey and reload it, and ResolveLienEventHandler
				// acts on whatever it holds at that time.
				if( addrLien != null)			
				{
					CompList.Add(addrLien, m_ADDRESSLIEN);
				}
				//Contact link for the Address Contacts grid
				CompList.Add("Welririx.Property.AddressContactLink", m_ADDRESSCONTACTLINK);
                //AssetLocation
                IAssetLocationCollection assetLocations = NewComponent<IAssetLocationCollection>();
                // The asset location collection is filled later by LoadAssetLocations whenever a
                // new address is shown and the Asset Management license is present.
                if (assetLocations != null)
                {
                    CompList.Add(assetLocations, m_ASSETLOCATIONCOLLECTION);
                }

            }

            return res;
        }

        /// <summary>
        /// Loads the asset locations linked to the given address.
        /// </summary>
        /// <param name="addressKey">The address key</param>
        /// <returns>Result</returns>
        protected Result LoadAssetLocations(int addressKey)
        {
            // Reloads the asset locations of one address into the shared collection and returns
            // the load result added to success.
            Result res = Result.Success;

            IAssetLocationCollection assetLocations = (IAssetLocationCollection)CompList.GetByID(m_ASSETLOCATIONCOLLECTION);
            // Cleared first so the collection holds only the rows of this address and none from
            // the address shown before.
            assetLocations.Clear();

            DBOperativeCollection dbOpCollection = new DBOperativeCollection();
            // A single equality operative on the common ID AssetLocation.Address.AddressKey in the
            // AssetManagement family restricts the load to the given key.
            dbOpCollection.Add(new IDOperativeByCommonID("AssetManagement", "AssetLocation.Address.AddressKey", ComparisonOperator.Equal, addressKey));
            res += assetLocations.Load(dbOpCollection);

            return res;
        }

        /// <summary>
        /// Implemented by the designer.
        /// </summary>
        /// <remarks>
        /// The method uses <para>RenderConfirmationPage</para> if code indicates page is a modal page.
        /// Otherwise call InitInfoViewer to load the address component.
        /// The <para>RenderConfirmationPage</para> method populates a label with the message retrieved from 
        /// the resource file.  The resource string is building according to user selection.
        /// </remarks>
        protected override Result InitialLoad()
        {
            // Errors from the steps below are added to this result, and the base InitialLoad
            // result is added at the end.
            Result result = Result.Success;

            // Retrieve the state value to determine the page type
            object oPageType = GetStateValue(m_SVPAGEType);

            // With no page type saved yet, none of the address setup runs and only the base
            // InitialLoad executes.
            if (oPageType != null)
            {
                // The confirmation window opened by OnDeleteAddressService runs through this
                // method with the confirmation page URL saved as page type; it only needs its
                // message label, so the viewer setup is skipped.
                if (oPageType.Equals(m_CONFIRMATIONPageUrl))
                {
                    result += RenderConfirmationPageDetails();
                }
                else
                {
                    IAddress address = (IAddress)CompList.GetByID(_AddressCompListID);

					// The context menu is cleared before its single entry is added, so repeated
					// loads do not stack copies of the CreateNewVersionRule command.
					Button btn = (Button)FindControl("cmdCreateNewVersion");
					if (btn != null)
					{
						btn.ContextMenu.Clear();
						btn.ContextMenu.Add(new MenuCommand("Create New Version","CreateNewVersionRule"));
					}
					// The create-version button is shown only for the current version of the
					// address and only when the user holds right 30210; the address component must
					// already be loaded at this point.
					SetActionButtonVisible(address.IsCurrent && HasRight(30210));

                    // Asset locations are loaded only with the Asset Management license, matching
                    // the same check in the navigation handlers.
                    if (CurrentUser.HasLicense("Asset Management"))
                    {
                        result += LoadAssetLocations(address.AddressKey);
                    }

                    // The tab pane receives the address key as its reference value so each tab can
                    // load data for the shown address.
                    TabPane tabPane = (TabPane)FindControl("tabViewer");

                    if (tabPane != null)
                    {
                        // Set the reference value for all the tabs with currently
                        // selected key.

                        tabPane.ReferenceValue = address.AddressKey;
                    }

                    // Set applet ID for the startup tab
                    if (tabPane != null)
                    foreach (Control ctrl in tabPane.Controls)
                    {
                        // Only TabPage children are examined; any other control inside the pane is
                        // skipped.
                        TabPage page = ctrl as TabPage;
                        if (page == null)
                            continue;

                        // The viewer's own tab gets this applet's instance ID so that selecting or
                        // bookmarking that tab returns to this applet instance.
                        if (page.Moniker == "Welririx.Property.AddressViewerApplet")
                        {
                            // search result page does not have an ApplidID set
                            // initial tabpage does not have an AppletID set for bookmarking
                            page.AppletId = this.VContext.InstanceId;
                        }

                        // Without a Billing license the services tab is removed from the
                        // server-side pane and a CmdRemoveTab command is queued for the same tab,
                        // so it disappears from the rendered page as well.
                        if (page.ID.Equals("tbServices") && !CurrentUser.HasLicense("Billing"))
                        {
                            tabPane.Pages.Remove(page);

                            // Remove the tab 'Services' from the page - if Billing license is not available

                            result += Page.AddCommand(new CmdRemoveTab("tabViewer", "tbServices"));
                        }
                    }
                }

                // Determine the address type and adjust controls
                ShowOrRemoveControlsByType();
            }

            // The base InitialLoad runs on every path that does not throw, and its result is
            // combined with any errors collected above.
            return result + base.InitialLoad();
        }

        /// <summary>
        /// Opens an address by key: it records the viewer page type, lets InitInfoViewer bind the
        /// address component, loads the full address, opens the viewer page for its country and
        /// attaches any page extension components registered for that page.
        /// </summary>
        public override Result InitView(object objKey)
        {
            Result res = Result.Success;
            // Starts at 1 so that a key of an unexpected type skips the load below, since only
            // keys above 1 are loaded.
            int iAddressKey = 1;

            // Set the PageType state
            this.SaveStateValue(m_SVPAGEType, "AddrUSViewer.aspx");

            // The result of InitInfoViewer replaces the initial success; it and the LoadByKey
            // result decide whether a viewer page is opened.
            res = InitInfoViewer(objKey, _AddressCompListID);

            IAddress iaddr = (IAddress)CompList.GetByID(_AddressCompListID);
            // Keys may arrive as text or as an int; a string that does not parse as an integer
            // makes int.Parse throw FormatException.
            if (objKey is string)
            {
                iAddressKey = int.Parse((string)objKey);
            }
            else if (objKey is int)
                iAddressKey = (int)objKey;

            // Keys of 1 or less are treated as no address, the same boundary used by the key
            // checks in the popup callbacks and navigation handlers.
            if (res.IsSuccess && iaddr != null && iAddressKey > 1)
            {
                //Get the Address Addressable Components
                iaddr.AddressKey = iAddressKey;
                // Child collections are loaded recursively and the destination relationships get
                // UseParentLineage false before LoadByKey, the same setting
                // UpdateRelationshipLinks uses before it saves them.
                iaddr.ProcessCollectionsRecursively = true;
                iaddr.RelationshipDestinations.UseParentLineage = false;
                res = iaddr.LoadByKey();
                if (res.IsSuccess)
                {
                    // Collects the page extensions registered for the chosen country page; they
                    // are turned into CompList components further down.
                    AgencyPageExtensionColl extensions = new AgencyPageExtensionColl();
                    // The runtime address type picks the viewer page: ZA and NZ open 800 pixels
                    // wide, the others 850, all 636 high; an address of none of these seven types
                    // opens no window and leaves the extension collection as created.
                    if (iaddr is IAUAddress)
                    {
                        res = OpenWindow(PagePath + "/AddrAUViewer.aspx", 850, 636);
                        ServerApplication.GetPageExtensionCollection("Property", "AddressViewerApplet", "AddrAUViewer.aspx", ref extensions);
                    }
                    else if (iaddr is IUSAddress)
                    {
                        res = OpenWindow(PagePath + "/AddrUSViewer.aspx", 850, 636);
                        ServerApplication.GetPageExtensionCollection("Property", "AddressViewerApplet", "AddrUSViewer.aspx", ref extensions);
                    }
                    else if (iaddr is ICAAddress)
                    {
                        res = OpenWindow(PagePath + "/AddrCAViewer.aspx", 850, 636);
                        ServerApplication.GetPageExtensionCollection("Property", "AddressViewerApplet", "AddrCAViewer.aspx", ref extensions);
                    }
                    else if (iaddr is IGBAddress)
                    {
                        res = OpenWindow(PagePath + "/AddrGBViewer.aspx", 850, 636);
                        ServerApplication.GetPageExtensionCollection("Property", "AddressViewerApplet", "AddrGBViewer.aspx", ref extensions);
                    }
                    else if (iaddr is IJPAddress)
                    {
                        res = OpenWindow(PagePath + "/AddrJPViewer.aspx", 850, 636);
                        ServerApplication.GetPageExtensionCollection("Property", "AddressViewerApplet", "AddrJPViewer.aspx", ref extensions);
                    }
                    else if (iaddr is IZAAddress)
                    {
                        res = OpenWindow(PagePath + "/AddrZAViewer.aspx", 800, 636);
                        ServerApplication.GetPageExtensionCollection("Property", "AddressViewerApplet", "AddrZAViewer.aspx", ref extensions);
                    }
                    else if (iaddr is INZAddress)
                    {
                        res = OpenWindow(PagePath + "/AddrNZViewer.aspx", 800, 636);
                        ServerApplication.GetPageExtensionCollection("Property", "AddressViewerApplet", "AddrNZViewer.aspx", ref extensions);
                    }
                    // Each extension whose parent is the address and whose child component is not
                    // in CompList yet gets an enhancement component attached to the address, so
                    // opening the same address again does not add a second copy.
                    if (extensions != null)
                    {
                        foreach (Welririx.Core.AgencyPageExtension extension in extensions)
                        {
                            // The CompList ID of the child is the component name taken from its
                            // moniker, which is also what the duplicate check on the next line
                            // looks up.
                            string cl = Moniker.GetCompName(extension.ChildMoniker);
                            if (extension.ParentCompListID == _AddressCompListID && CompList.GetByID(cl) == null)
                            {
                                IComponent childAddrObject = null;
                                iaddr.GetEnhancementComponent(extension.ParentProperty,
                                                              extension.ChildProperty, extension.ChildMoniker, ref childAddrObject, CurrentUser);
                                // The child is parented to the address component and its
                                // back-reference property set to the address before it is
                                // registered.
                                childAddrObject.Parent = (Component)CompList.GetByID(_AddressCompListID);
                                childAddrObject.SetProperty(extension.ChildProperty, iaddr);
                                // Add creates an entry by moniker under the child ID, and the
                                // indexer then replaces that entry with the object already built
                                // above.
                                CompList.Add(extension.ChildMoniker, cl);
                                CompList[extension.ChildMoniker, cl] = childAddrObject;
                            }
                        }
                        // The GIS data miner runs only when at least one page extension was found
                        // for the chosen page.
                        if (extensions.List != null && extensions.List.Count > 0)
                        {
                            res += ServerApplication.CallDataMiner(iaddr, "Welririx.Property.AddressViewerApplet:InitView", "GIS");
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Overload for commands that pass an action name first; the action is ignored and the key
        /// forwarded to InitView.
        /// </summary>
        public Result InitView(string action, object key)
        {
            return InitView(key);
        }

        /// <summary>
        /// Removes the state values this applet owns after the base cleanup, so the relationship
        /// counter and delete list are rebuilt by the next SetDefaultValues.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();

            ClearStateValue(_RelationshipCountStateId);
            ClearStateValue(_RelationshipDeleteStateId);
			ClearStateValue(m_SVPAGEType);
			ClearStateValue(m_SVAddressService);
        }
        /// <summary>
        /// SetActionButtonVisible
        /// </summary>
        /// <param name="IsVisible">The boolean if true creates a new version of the address to show on the Address Viewer, false its not</param>
        /// <returns>Result</returns>
        private Result SetActionButtonVisible(bool IsVisible)
        {
            Result res = Result.Success;
			// Visibility is changed by queuing a client command for the button rather than by
			// setting a property on a server control.
			res += Page.AddCommand(new CmdSetInternalButtonVisible("cmdCreateNewVersion", IsVisible));
            return res;
        }
        #endregion Page Events
		#region Infoviewer override
		/// <summary>
		/// Called when next button was clicked is fired whenever the next address button is clicked in the infoviewer
		/// </summary>
		/// <param name="p_objAddressKey">int,the address to be displayed</param>
		/// <param name="p_bWindowClosed">bool, is the window closed</param>
		/// <returns>
		/// Result - the result from code execution
		/// </returns>
		public override Result InfoNextButtonClicked(object p_objAddressKey, bool p_bWindowClosed)
		{
			Result res = Result.Success;

			// A null key is reported as a NULLComponent error and no record change happens.
			if (p_objAddressKey != null)
			{
				// The base handler runs first; every refresh below is done only when it succeeds
				// and the new key is above 1.
				res += base.InfoNextButtonClicked(p_objAddressKey, p_bWindowClosed);

				if (res.IsSuccess)
				{
					// Control visibility depends on the address and locale type, which can differ
					// between records; a failure here throws ResultException out of
					// ShowOrRemoveControlsByType.
					ShowOrRemoveControlsByType();

					// Keys of 1 or less skip the per-address refresh, leaving tabs and grids as
					// they were.
					if (Converter.CastToInt(p_objAddressKey) > 1)
					{
						if (CurrentUser.HasLicense("Billing"))
						{
							// With Billing licensed the services tab is rebuilt for the new
							// address; Rule_TabSwapServices only reads the first argument, the tab
							// name.
							res += Rule_TabSwapServices("tbServices", "10746");
						} //if licence
						//We need to retrieve the address for check the version history
						IAddress iaddr = (IAddress)CompList.GetByID(_AddressCompListID);
						// The management group box is refreshed from the contractor ID of the new
						// address's management group, so UpdateRule compares against the right
						// value.
						SetControlValueContaining("ebManagementGroupId", iaddr.ManagementGroup.ContractorId);
						SetActionButtonVisible(iaddr.IsCurrent && HasRight(30210));
						if (CurrentUser.HasLicense("Asset Management"))
						{
							res += LoadAssetLocations(iaddr.AddressKey);
						}

						// Both relationship directions are reloaded before RefreshRelationshipsTab
						// binds them, so the grid shows the links of the new address only.
						res += iaddr.RelationshipSources.Load();
						res += iaddr.RelationshipDestinations.Load();
						res += RefreshRelationshipsTab();
					}
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error,
					"AddressKey is null in InfoNextButtonClicked().");
			}
			return res;
		}

		/// <summary>
		/// Called when previous button was clicked is fired whenever the previous address button is clicked in the infoviewer
		/// </summary>
		/// <param name="p_objAddressKey">int,the address to be displayed</param>
		/// <param name="p_bWindowClosed">bool, is the window closed</param>
		/// <returns>Result - the result from code execution</returns>
		public override Result InfoPreviousButtonClicked(object p_objAddressKey, bool p_bWindowClosed)
		{
			Result res = Result.Success;

			if (p_objAddressKey != null)
			{
				// Runs the same steps as InfoNextButtonClicked for the previous record; a change
				// to one handler usually needs the same change in the other.
				res += base.InfoPreviousButtonClicked(p_objAddressKey, p_bWindowClosed);
				if (res.IsSuccess)
				{
					ShowOrRemoveControlsByType();

					if (Converter.CastToInt(p_objAddressKey) > 1)
					{
						if (CurrentUser.HasLicense("Billing"))
						{
							res += Rule_TabSwapServices("tbServices", "10746");
						} //if licence
						//We need to retrieve the address for check the version history
						IAddress iaddr = (IAddress)CompList.GetByID(_AddressCompListID);
						SetControlValueContaining("ebManagementGroupId", iaddr.ManagementGroup.ContractorId);
						SetActionButtonVisible(iaddr.IsCurrent && HasRight(30210));
						if (CurrentUser.HasLicense("Asset Management"))
						{
							res += LoadAssetLocations(iaddr.AddressKey);
						}

						res += iaddr.RelationshipSources.Load();
						res += iaddr.RelationshipDestinations.Load();
						res += RefreshRelationshipsTab();
					}
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error,
					"AddressKey is null in InfoPreviousButtonClicked().");
			}
			return res;
		}
		#endregion //Overrides

        #region Contact Applet Rules
        /// <summary>
        /// OnContractorPopup
        /// </summary>
        /// <returns></returns>
        public Result OnContractorPopup()
        {
            Result res = Result.Success;
            // Opens Contractor Applet
            string mgId = (string)GetControlValContaining("ebManagementGroupId");
            // Opens the contractor lookup seeded with the current contractor ID from the
            // management group box; OnContractorPopupClosed receives the chosen key.
            res = CallChildApplet("Welririx.Resources.ContractorLookupApplet",
                                  new EventDelegate(OnContractorPopupClosed), new object[] { mgId });
            return res;
        }

        public Result OnContractorPopupClosed(params object[] val)
        {
            Result res = Result.Success;
            // The lookup returns an int key as its first value; -1 means nothing was chosen and
            // leaves the address untouched, and a non-int value makes the cast throw.
            int mgKey = (int)val[0];
            if (mgKey != -1)
            {
                // The contact is loaded by key and assigned as the address's management group in
                // memory only; nothing is saved here.
                IContactIdentity mg = (IContactIdentity)NewComponent("Welririx.Resources.ContactIdentity");
                mg.IdentityKey = mgKey;
                mg.LoadByKey();

                IAddress address = (IAddress)CompList.GetByID(_AddressCompListID);
                address.ManagementGroup = mg;

                // Showing the same contractor ID in the box means UpdateRule finds it equal to the
                // address's group and keeps the group assigned here.
                SetControlValueContaining("ebManagementGroupId", mg.ContractorId);
            }
            return res;
        }
        #endregion

        #region Menu Rules

        #region Tab Swap Rules

		/// <summary>
		/// Each tab rule fills the tab named by keys[0] with its user control; an empty or
		/// non-string name skips the fill, and an empty keys array throws IndexOutOfRangeException.
		/// </summary>
		public Result Rule_TabSwapInfo( params object[] keys)
		{
			Result res = Result.Success;

			if( keys[0] is string && ((string)keys[0]).Length > 0 )
			{
				res = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabInfo.ascx");
				
			}
			// The management group box is refilled from the address whenever the info tab is
			// swapped in, even when no fill happened.
			IAddress iaddr = (IAddress)CompList.GetByID(_AddressCompListID);
			IContactIdentity mg = iaddr.ManagementGroup;
			SetControlValueContaining("ebManagementGroupId", mg.ContractorId);

			return res;
		}
		
		/// <summary>
		/// Fills the legal tab with its user control under the same keys[0] rule as the other tab
		/// swap rules.
		/// </summary>
		public Result Rule_TabSwapLegal( params object[] keys)
		{
			
			Result res = Result.Success;

			if( keys[0] is string && ((string)keys[0]).Length > 0 )
			{
				res = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabLegal.ascx");				
			}
			return res;
		}
		/// <summary>
		/// Fills the liens tab; lien rows are then edited through AddrEditLienRule and
		/// AddrDeleteLienRule.
		/// </summary>
		public Result Rule_TabSwapLien(params object[] keys)
		{
			Result res = Result.Success;

			if( keys[0] is string && ((string)keys[0]).Length > 0 )
			{
				res = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabLiens.ascx");
			}
			return res;
		}
		/// <summary>
		/// Fills the notices tab under the same keys[0] rule.
		/// </summary>
		public Result Rule_TabSwapNotice(params object[] keys)
		{
			Result res = Result.Success;

			if( keys[0] is string && ((string)keys[0]).Length > 0 )
			{
				res = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabNotices.ascx");
			}
			return res;
		}

        /// <summary>
        /// Fills the parcels tab; parcel links are added and removed by the parcel rules and the
        /// map drawer handlers.
        /// </summary>
        public Result Rule_TabSwapParcel(params object[] keys)
        {
			Result res = Result.Success;

            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
				res = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabParcels.ascx");
            }
            return res;
        }

        /// <summary>
        /// Fills the assets tab; asset links are added and removed by the asset rules and the map
        /// drawer handlers.
        /// </summary>
        public Result Rule_TabSwapAsset(params object[] keys)
        {
			Result res = Result.Success;

            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
				res = FillTab( VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabAssets.ascx");
            }
            return res;
        }

        /// <summary>
        /// Fills the attachments tab under the same keys[0] rule.
        /// </summary>
        public Result Rule_TabSwapAttachments(params object[] keys)
        {
            Result res = Result.Success;

            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
                res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabAttachments.ascx");
            }
            return res;

        }

        /// <summary>
        /// Call the function to bind and display relationships grid.
        /// </summary>
        /// <param name="keys">
        /// Add 'tbRelationships' as the Parameter Name / Value Pair in Command Manager
        /// 	Parameter Name : Name - Value : tbRelationships
        /// </param>
        /// <returns>Result</returns>
        public Result Rule_TabSwapRelationships(params object[] keys)
        {
            Result res = Result.Success;

            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
                // After the fill, RefreshRelationshipsTab binds the in-memory relationships,
                // unsaved drafts included, to the newly loaded grid.
                res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabRelationships.ascx");
            }

            // Bind the Grid after loading the tab.
            if (res.IsSuccess)
                res += RefreshRelationshipsTab();

            return res;
        }

        #endregion //Tab Swap Rules

        /// <summary>
        /// Called when an popup button is clicked. Opens up AddressRelationshipCreate applet in popup mode
        /// to create a new relationships in address viewer.
        /// </summary>
        public Result CreateNewRelationship()
        {
            // Builds a draft relationship with this address as source and a fresh temporary key,
            // then opens the create applet in add mode; OnAddRelationship receives what the user
            // entered.
            Result res = Result.Success;

            IAddress aviAddr = Address;

            // New relationship to be created.
            // Take the key - create the relationship and link it to current address.
            // Create the object - set the address - send it to the popup applet.

            int lastKey = (int)GetStateValue(_RelationshipCountStateId);
            // The counter is incremented and saved before use so every draft gets a distinct key;
            // starting from the seed of 1 the first draft gets 2.
            lastKey++;
            SaveStateValue(_RelationshipCountStateId, lastKey);

            IAddressRelationship aar =
                (IAddressRelationship)NewComponent("Welririx.Property.AddressRelationship", CurrentUser);
            // Only the source is required.
            aar.Source = aviAddr;
            // Drafts keep small keys so UpdateRelationshipLinks inserts them while their key is
            // below 1000, e.g. key 2 is added while a stored key of 1500 is only updated.
            aar.AddressRelationshipKey = lastKey;

            // Call the child applet. Pass the AddressRelationship object and the resource file to be used.
            res += CallChildApplet("Welririx.Property.CreateRelationshipApplet", new EventDelegate(OnAddRelationship),
                                            new object[] { true, aar, true });

            return res;
        }

        /// <summary>
        /// Callback function to get the new values entered by the user and add it to the grid.
        /// </summary>
        /// <param name="args">
        /// First object in the list should be the AddressRelationshipCollection containing 
        /// all the new relationships to be added.
        /// </param>
        /// <returns>Result</returns>
        public Result OnAddRelationship(params object[] args)
        {
            Result res = Result.Success;

            try
            {
                // The child applet leaves the relationships it built in state under
                // AddressRelationships; each is given the next temporary key, added to the
                // address's destination collection, then all links are saved and the grid rebound.
                IAddressRelationshipCollection aarc = (IAddressRelationshipCollection)GetStateValue("AddressRelationships");
                IAddress avi = Address;

                if (aarc != null)
                {
                    foreach (IAddressRelationship iar in aarc)
                    {
                        // Once an add fails the remaining relationships are skipped, though the
                        // loop still runs to its end.
                        if (res.IsSuccess)
                        {
                            int lastKey = (int)GetStateValue(_RelationshipCountStateId);
                            lastKey++;
                            SaveStateValue(_RelationshipCountStateId, lastKey);
                            
                            iar.AddressRelationshipKey = lastKey;
                            // New relationships go into the destination collection, where
                            // UpdateRelationshipLinks inserts them because of their small keys.
                            res += avi.RelationshipDestinations.Add(iar);
                        }
                    }


                    // Saving happens right away, so adding relationships also commits any other
                    // pending relationship changes and queued deletions of this address.
                    if (res.IsSuccess)
                        res = UpdateRelationshipLinks();
                    if (res.IsSuccess)
                        res += RefreshRelationshipsTab();
                }
            }
            catch (Exception ex)
            {
                // Exceptions become an error Result so that execution reaches the state cleanup
                // below.
                res += new Result(-1, ResultSeverity.Error, ex);
            }
            //We need to empty the statevalue at the end of the rule
            //otherwise we will get more relationships
            this.ClearStateValue("AddressRelationships");

            return res;
        }

        /// <summary>
        /// Called when a remove button is clicked to delete a new relationship in the grid which is not yet
        /// saved into the database or delete the relationship saved in the database as soon as the app exits.
        /// </summary>
        public Result DeleteRelationship()
        {
            Result res = Result.Success;

            // Reads the keys marked deleted in the relationships grid, removes each matching
            // relationship from the in-memory collections, queues stored ones on the delete list
            // and then saves and rebinds.
            int delKey = 0;
            // Fetch the key of the entry marked for deletion.
            object obj = GetControlValueContaining(_RelationshipsGridID);
            // Without a grid state nothing is removed, but the save and rebind at the end still
            // run.
            if (obj != null)
            {
                GridState gs = (GridState)obj;
                ArrayList keys = gs.DeletedKeys;
                if (keys.Count > 0)
                {
                    // Every key marked for deletion is processed, so that deleting more than one
                    // relationship before updating removes all of them from the db.
                    foreach (int key in keys)
                    {
                        delKey = key;
                        // A key of 0 is skipped as no relationship.
                        if (delKey != 0)
                        {
                            // Get the existing delete list.
                            IAddressRelationshipCollection arc = (IAddressRelationshipCollection)GetStateValue(_RelationshipDeleteStateId);

                            // Search all the relationships for the matching key. Mark the key for deletion
                            // in case found.
                            IAddressRelationship aar = (IAddressRelationship)NewComponent("Welririx.Property.AddressRelationship", CurrentUser);

                            // First load the relationships.
                            IAddress aviAddr = Address;
                            IAddressRelationshipCollection destAddr = aviAddr.RelationshipDestinations;
                            IAddressRelationshipCollection sourceAddr = aviAddr.RelationshipSources;

                            IAddressRelationship delRel = null;
                            // Relationships covers both directions; the match found there is
                            // removed from the destination and the source collection alike so the
                            // grid no longer shows it.
                            foreach (IAddressRelationship addrRel in aviAddr.Relationships)
                            {
                                if (addrRel.AddressRelationshipKey == delKey)
                                {
                                    delRel = addrRel;     // For deletion from the grid.
                                    break;
                                }
                            }
                            if (delRel != null)
                            {
                                destAddr.Remove(delRel);
                                sourceAddr.Remove(delRel);
                            }

                            // A fresh component is loaded by the same key to test whether the
                            // relationship is stored; only a found row joins the delete list, so
                            // an unsaved draft just disappears from memory.
                            aar.AddressRelationshipKey = delKey;
                            // Load the object so as to get the info.
                            res = aar.LoadByKey();
                            // Add it to the delete list followed by removing it from the grid.
                            if (res.IsSuccess && !res.IsNoDataFound)
                            {
                                arc.Add(aar);
                                // The list is written back to state after each append so the next
                                // rule sees it.
                                SaveStateValue(_RelationshipDeleteStateId, arc);
                            }
                        }
                    }
                }
            }

            if (res.IsSuccess)
            {
                res += UpdateRelationshipLinks();
                if (res.IsSuccess)
                    res += RefreshRelationshipsTab();
            }
            return res;
        }

        /// <summary>
        /// Called when an edit button is clicked to edit an existing relationship in the address viewer page
        /// </summary>
        /// <param name="args">
        /// First parameter should be the key of the AddressRelationship object to be edited. Corresponding action
        /// should pass the key.
        /// </param>
        public Result UpdateRelationship(params object[] args)
        {
            // Takes the relationship key from args when called directly, otherwise from the
            // selected row of the relationships grid, and opens the create applet in edit mode on
            // the matching in-memory relationship.
            Result res = Result.Success;

            int key = 0;
            if (args.Length > 0)
            {
                // Only to be able to call it individually.
                key = (int)args[0];
            }
            else
            {
                // Fetch the key of the selected row; with none selected there is nothing to update.
                GridState gs = (GridState)GetControlValueContaining(_RelationshipsGridID);
                if (gs == null || gs.SelectedKey == null)
                    return res;
                key = (int)gs.SelectedKey;
            }
            // Get the IAddressRelationship object.
            IAddress aviAddr = Address;
            IAddressRelationship aar = null;
            // The relationship is found by key among both directions, and the same object is
            // passed to the applet together with whether this address is its source end.
            foreach (IAddressRelationship addrRel in aviAddr.Relationships)
            {
                if (addrRel.AddressRelationshipKey == key)
                {
                    aar = addrRel;      // Object found.
                    break;
                }
            }

            // Check what end of relationship this address is on.
            bool isSource = (aar.Source.AddressKey == aviAddr.AddressKey);

            // Pop up the screen in update mode.
            res = CallChildApplet("Welririx.Property.CreateRelationshipApplet", new EventDelegate(OnUpdateRelationship),
                                new object[] { false, aar, isSource });

            return res;
        }

        /// <summary>
        /// Callback function to get the new updated values for an existing relationship.
        /// </summary>
        /// <returns></returns>
        public Result OnUpdateRelationship(params object[] args)
        {
            // The applet returns the edited copy as the first item of the AddressRelationships
            // state collection; its fields are copied onto the in-memory relationship with the
            // same key so UpdateRelationshipLinks can update it when it reports dirty.
            Result res = Result.Success;

            if (args.Length > 0)
            {
                IAddress aviAddr = Address;
                IAddressRelationshipCollection arc = (IAddressRelationshipCollection)GetStateValue("AddressRelationships");
                IAddressRelationship newAar = arc[0] as IAddressRelationship;

                IAddressRelationship aar = null;
                foreach (IAddressRelationship addrRel in aviAddr.Relationships)
                {
                    if (addrRel.AddressRelationshipKey == newAar.AddressRelationshipKey)
                    {
                        aar = addrRel;      // Object found.
                        // Set all the values.
                        aar.Source = newAar.Source;
                        aar.Destination = newAar.Destination;
                        aar.SourceRelationship = newAar.SourceRelationship;
                        aar.DestinationRelationship = newAar.DestinationRelationship;
                        aar.ExpireDate = newAar.ExpireDate;
                        aar.EffectiveDate = newAar.EffectiveDate;
                        aar.Comments = newAar.Comments;

                        break;
                    }
                }

                // The save and rebind run even when no relationship matched the returned key,
                // writing any other pending changes.
                res = UpdateRelationshipLinks();
                if (res.IsSuccess)
                    res += RefreshRelationshipsTab();
            }

            //We need to empty the statevalue at the end of the rule
            //otherwise we will get more relationship in the system more then one time
            //if we try to edit and not press cancel
            this.ClearStateValue("AddressRelationships");
            return res;
        }

        /// <summary>
        /// A transaction to synchronize the objects in the database with the grid - updated, deleted
        /// with no rows marked for deletion.
        /// </summary>
        /// <returns></returns>
        private Result UpdateRelationshipLinks()
        {
            // Writes all pending relationship changes in one transaction named UpdateRelationships
            // on the address: queued stored rows are deleted, drafts with keys below 1000 are
            // added, stored rows that report dirty are updated, and the commit happens only if
            // every step succeeded.
            Result res = Result.Success;

            IAddress aviAddr = Address;

            // The same transaction name must be used for the commit and both rollbacks below.
            aviAddr.BeginTransaction("UpdateRelationships");

            try
            {
                // Collections of relationship on either directions unaffected by deletions.
                IAddressRelationshipCollection sourceRels = aviAddr.RelationshipSources;
                IAddressRelationshipCollection destRels = aviAddr.RelationshipDestinations;

                // Collection of relationships from database which are marked for deletion.
                IAddressRelationshipCollection delRels = (IAddressRelationshipCollection)GetStateValue(_RelationshipDeleteStateId);

                if (res.IsSuccess)
                {
                    // First delete all source records that need to be deleted.
                    foreach (IAddressRelationship delRel in delRels)
                    {
                        // Any relationship that came from the database cannot be between 1 & 999. Only exclude
                        // the dummy records that the user has not yet done anything with
                        if (delRel.AddressRelationshipKey >= 1000)
                        {
                            // Queued entries with keys below 1000 are never deleted, e.g. key 5 is
                            // a draft that was never stored while key 1200 is deleted from the
                            // database.
                            res += delRel.Delete();
                        }
                    }

                    // Go through all the source links by overwriting the fetched collection first.
                    sourceRels.UseParentLineage = false;
                    // UseParentLineage is set false before the loop; for each source relationship,
                    // a key such as 3 means insert, a key such as 1500 means update only when
                    // dirty, and a clean stored row is left alone.
                    foreach (IAddressRelationship sRel in sourceRels)
                    {
                        if (sRel.AddressRelationshipKey < 1000)
                        {
                            res += sRel.Add();
                        }
                        else if (sRel.IsDirty())
                        {
                            // This is already in the database - Is it dirty?
                            // Then it was updated and hence updating again anyway.
                            res += sRel.Update();
                        }
                    }

                    // Now do the same for the destination records.
                    destRels.UseParentLineage = false;
                    // The destination side follows the same key rule, so the two loops together
                    // visit every relationship of the address once per direction.
                    foreach (IAddressRelationship dRel in destRels)
                    {
                        if (dRel.AddressRelationshipKey < 1000)
                        {
                            res += dRel.Add();
                        }
                        else if (dRel.IsDirty())
                        {
                            // This is already in the database - Is it dirty?
                            // Then it was updated and hence updating again anyway.
                            res += dRel.Update();
                        }
                    }
                }

                if (res.IsSuccess)
                {
                    // The delete list is cleared only after a successful commit, so a failed save
                    // keeps the deletions queued for the next attempt.
                    res = aviAddr.CommitTransaction("UpdateRelationships");
                    // Clear the collection.
                    if (res.IsSuccess)
                        delRels.Clear();
                }
                else
                    aviAddr.RollBackTransaction("UpdateRelationships");
            }
            catch
            {
                // Any exception rolls back and is rethrown unchanged, so callers with their own
                // catch, such as OnAddRelationship, turn it into an error Result.
                aviAddr.RollBackTransaction("UpdateRelationships");
                throw;
            }

            return res;
        }

        /// <summary>
        /// Method to bind the grid again.
        /// </summary>
        /// <returns></returns>
        private Result RefreshRelationshipsTab()
        {
            Result res = Result.Success;

            // Bind the grid again.
            string relGridId = GetDecoratedName(_RelationshipsGridID);
            // When no decorated grid name is returned the relationships grid is not bound and
            // success is returned.
            if (relGridId != null && relGridId != string.Empty)
            {

                IAddress aviAddr = Address;
                string[] columnIDs = AddressLocaleHelper.GetAddressRelationshipColumnIDs(); 
                // Column IDs come from the locale helper and -1 is passed as excludeKey, so a row
                // is dropped only when the other end's key equals -1.
                res += PopulateRelationshipsGrid(relGridId, columnIDs, aviAddr.RelationshipSources,
                                                    aviAddr.RelationshipDestinations, -1);
            }

            return res;
        }

        /// <summary>
        /// Method to fill the grid.
        /// </summary>
        /// <param name="relationshipsGridId">The Grid ID to bind.</param>
        /// <param name="columnIds">Array of Column names.</param>
        /// <param name="sources">The IAddressRelationship collection on source end.</param>
        /// <param name="destinations">The IAddressRelationship collection on destn end.</param>
        /// <param name="excludeKey">AddressRelationshipKey value to be excluded from grid.</param>
        /// <returns>Result object</returns>
        private Result PopulateRelationshipsGrid(string relationshipsGridId, string[] columnIds,
                                                    IAddressRelationshipCollection sources,
                                                    IAddressRelationshipCollection destinations, int excludeKey)
        {
            // Builds a DataTable whose columns follow the given column IDs, adds source-side rows
            // first and destination-side rows after, and hands the table to the grid state; any
            // exception becomes an error Result.
            Result res = Result.Success;

            try
            {
                GridState gs = GetGridState(relationshipsGridId);

                DataTable dt = new DataTable();

                foreach (string id in columnIds)
                {
                    // Effective and expired columns are typed DateTime and Current is typed
                    // Boolean; every other column gets the DataTable default type of string.
                    if ((id == "gcEffective") || (id == "gcExpired"))
                        dt.Columns.Add(id, typeof(System.DateTime));
                    else if (id == "Current")
                        dt.Columns.Add(id, typeof(System.Boolean));
                    else
                        dt.Columns.Add(id);
                }

                object[] dataRow;
                foreach (IAddressRelationship ar in sources)
                {
                    // For a source-side row the other end is its destination, so excludeKey is
                    // compared with the destination key; destination-side rows compare it with the
                    // source key.
                    if (ar.Destination.AddressKey != excludeKey)
                    {
                        // The helper's value array must not hold more values than there are
                        // columns, or Rows.Add throws and the catch returns an error.
                        dataRow= AddressLocaleHelper.GetRelationshipSourceColumnData(ar);
                        dt.Rows.Add(dataRow);
                    }
                }

                foreach (IAddressRelationship dr in destinations)
                {
                    if (dr.Source.AddressKey != excludeKey)
                    {
                        dataRow = AddressLocaleHelper.GetRelationshipDestinationColumnData(dr);
                        dt.Rows.Add(dataRow);
                    }
                }

                gs.AddData(dt, false);
            }
            catch (Exception ex)
            {
                res += new Result(-1, ResultSeverity.Error, ex);
            }

            return res;
        }

        private GridState GetGridState(string gridId)
        {
            // Prefers the posted GridState stored as the control value and falls back to the State
            // of the Grid control found on the page; a name that cannot be decorated returns null.
            gridId = GetDecoratedName(gridId);
            if (gridId != null)
            {
                return (GetControlValue(gridId) as GridState) ??
                       ((Grid)FindControl(gridId)).State;
            }

            return null;
        }

        #endregion //Menu Rules

		#region Tab Swap Rules

		/// <summary>
		/// Fills the contacts tab; contact links are then added, edited and deleted through the
		/// contact rules.
		/// </summary>
		public Result Rule_TabSwapContact( params object[] keys)
		{
			Result res = Result.Success;

			if( keys[0] is string && ((string)keys[0]).Length > 0 )
			{
				res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabContacts.ascx");
			}
			return res;
		}

		/// <summary>
		/// Shows the services grid only when account fields exist for the address; otherwise the
		/// same tab gets a prompt to create address services and the address service collection is
		/// emptied.
		/// </summary>
		public Result Rule_TabSwapServices(params object[] keys)
		{
			Result res = Result.Success;
			
			// Get the null or controls based on the address type
			IAddress piaddr = CompList.GetByID(_AddressCompListID) as IAddress;

			if(piaddr != null)
			{
				// Check the account fields to see if Applicable services exist
				IAddressAccountFieldsCollection piaafc = CompList.GetByID(m_ADDRESSACCOUNTFIELDS) as IAddressAccountFieldsCollection;
				if(piaafc != null)
				{
					// The account fields collection is filtered by the address key before it is
					// loaded.
					piaafc.Address = piaddr.AddressKey;
					res += piaafc.Load();

					if(res.IsSuccess)
					{
						// The count picks the branch: 0 account fields shows the create-services
						// prompt, 1 or more shows the services grid.
						if(piaafc.Count > 0)
						{
							// Account Fields found - render services tab   
							if( keys[0] is string && ((string)keys[0]).Length > 0 )
							{
								// This rule fills the pane named tabViewer instead of
								// VContext.SourceID, the name the navigation handlers also depend
								// on when they call it.
								res += FillTab("tabViewer", (string)keys[0],PagePath + "/AddressViewerTabServices.ascx");
							}

							if(res.IsSuccess)
							{
								// Load the applicable services and attach them to the grid
								Grid grSevices = FindControl(m_SERVICESGrid) as Grid;
								if(grSevices != null)
								{
									DataTable objTable = null;
									// LoadServices builds a new DataTable from the address service
									// collection, and the grid receives it only when that load
									// succeeded.
									res += LoadServices(piaddr.AddressKey, out objTable);
									if(res.IsSuccess)
									{
										res += grSevices.AddData(objTable);
									} 
								}
								else
								{
									res += new Result(this, (int)AppletErrorCode.NOTFOUNDControl, ResultSeverity.Error, 
										"Unable to find Grid control gdServices in Rule_TabSwapServices().");
								}
							}
							else
							{
								res += new Result(this, (int)AppletErrorCode.FAILEDOperation, ResultSeverity.Error, 
									"Unable to load AddressViewerTabServices control in Rule_TabSwapServices().");
							}
						}
						else
						{
							// The tab named by keys[0] is filled with the message control instead
							// of the grid.
							res += CreateAddressServicesMessage((string)keys[0]);
						}
					}
					else
					{
						res += new Result(this, (int)AppletErrorCode.FAILEDload, ResultSeverity.Error, 
										  "Unable to load object AddressAccountFields in Rule_TabSwapServices().");
					}
				}
				else
				{
					res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
										"Null object AddressAccountFields in CompList in Rule_TabSwapServices().");
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
					                "Null object Address in CompList in Rule_TabSwapServices().");
			}
			return res;
		}

		/// <summary>
		/// Fills the positions tab; positions are then added and edited through the position popup.
		/// </summary>
		public Result Rule_TabSwapPositions( params object[] keys)
        {
            Result res = Result.Success;

            if (keys[0] is string && ((string)keys[0]).Length > 0)
            {
                res = FillTab(VContext.SourceID, (string)keys[0], PagePath + "/AddressViewerTabPositions.ascx");
            }
            return res;
        }
		#endregion Tab Swap Rules

        #region Create New Version

        /// <summary>
        /// Message-box callback for CreateNewVersionRule; only a Yes answer creates a new version,
        /// any other answer does nothing.
        /// </summary>
        public Result CreateNewVersionCanceledRule(params object[] args)
        {
            Result res = Result.Success;
            if (args.Length > 0 && args[0].Equals("Yes"))
            {
                IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
				IAddress newAddr;
				// The new address returned by CreateNewVersion is not used further; instead the
				// current component has its Version set to 0 and is reloaded by ID.
				res = av.CreateNewVersion(out newAddr);
                if (res.IsSuccess)
                {
                    av.Version = 0;
                    res = av.LoadByID();

                    // The version, expire date and current flag boxes and the asset locations are
                    // refreshed from the reloaded address before the confirmation message is
                    // shown.
                    SetControlValueContaining("ebVersion", av.Version.ToString());
                    SetControlValueContaining("ebExpireDate", av.ExpireDate.ToString());
                    SetControlValueContaining("CheckBox1", av.IsCurrent);

					res += LoadAssetLocations(av.AddressKey);

					string strMessage = LoadLocalString("CreateNewVersionConfirmation");
					OpenMessageBox(strMessage);
                }
            }
            return res;

        }
		#endregion Create New Version

        /// <summary>
        /// Asks for confirmation with No as the default button; CreateNewVersionCanceledRule does
        /// the work when the user answers.
        /// </summary>
        public Result CreateNewVersionRule()
        {
            Result res = Result.Success;

			string strMessage = LoadLocalString("CreateNewVersionWarning");

			res += OpenMessageBox(strMessage, CmdShowMessageBox.MessageBoxType.YesNo, new EventDelegate(this.CreateNewVersionCanceledRule), CmdShowMessageBox.MessageBoxButton.No);

            return res;
        }

        /// <summary>
        /// A Yes answer makes the loaded address version current and queues the update-success
        /// command; any other answer leaves it untouched.
        /// </summary>
        public Result UpdateCanceledRule(params object[] args)
        {
            Result res = Result.Success;
            if (args.Length > 0 && args[0].Equals("Yes"))
            {
                IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
                if (av != null)
                {
					res = av.SetToCurrent();
					Page.AddCommand(new CmdUpdateRecordSuccess());
                }
            }
            return res;
        }

        /// <summary>
        /// Saves the address from the viewer: a copy is checked first, and an effective,
        /// non-current address whose expire date is not today prompts to make it current instead
        /// and stops; otherwise the management group is taken from its edit box and the address
        /// updated.
        /// </summary>
        public Result UpdateRule()
        {
            // Starts as NoDataFound, which is returned as is when the address component is
            // missing.
            Result res = Result.NoDataFound;

            IAddress sourceAddress = (IAddress)CompList.GetByID(_AddressCompListID);
            IAddress av = (IAddress)NewComponent("Welririx.Property.Address");

            if (sourceAddress != null)
            {
                res = av.CopyFrom(sourceAddress);

                // Example: an effective, non-current address that expired yesterday opens the
                // Yes/No box, handled by UpdateCanceledRule; one whose expire date is today goes
                // on to the save.
                if (av.IsEffective && av.IsCurrent == false && av.ExpireDate.Date != DateTime.Now.Date)
                {
					string strMessage = LoadLocalString("UpdateAddressWarning");

					res = OpenMessageBox(strMessage, CmdShowMessageBox.MessageBoxType.YesNo, new EventDelegate(this.UpdateCanceledRule), CmdShowMessageBox.MessageBoxButton.No);
                    return res;
                }

                if (res.IsSuccess)
                {
					bool UpdateAddress = true;

					// A null box value stays null through the null-conditional Trim, and a null or
					// empty value removes the management group from the address.
					string strManagementGroupContractorID = ((string)GetControlValueContaining("ebManagementGroupId"))?.Trim();
					if(strManagementGroupContractorID != null && strManagementGroupContractorID != string.Empty)
					{
						//Just assigning wouldn't show validation errors. so need to call copyfrom
						if(strManagementGroupContractorID !=   sourceAddress.ManagementGroup.ContractorId)
						{
							// Only a contractor ID different from the current group triggers a
							// lookup; an ID that finds no contact puts a validation message on the
							// box and blocks the update.
							IContactIdentity mg = (IContactIdentity)NewComponent("Welririx.Resources.ContactIdentity");

							mg.ContractorId = strManagementGroupContractorID;
							res = mg.LoadByContractorId();
							if(res.IsSuccess)
							{
								if(res.IsNoDataFound)
								{
									string strJSKey = GetDecoratedName("ebManagementGroupId");
									string strMessageID  = "Invalid Licensed Professional ID";
									// res now holds the validation message result, so the method
									// can still return success while UpdateAddress false prevents
									// the save.
									res = SetValidationMessage(strJSKey, strMessageID );
									UpdateAddress = false;
								}
								else
								{
									sourceAddress.ManagementGroup = mg;
								}
							}
						}
					}
					else
					{
						sourceAddress.ManagementGroup = null;
					}
					if(res.IsSuccess)
					{
						if(UpdateAddress)
						{
							res = sourceAddress.Update();
							if (res.IsSuccess)
							{
								Page.AddCommand(new CmdUpdateRecordSuccess());
							}
						}
					}
				}
			}
			return res;
        }

        /// <summary>
        /// Linear scan by column UniqueID that returns the last matching index, or -1 when none
        /// matches; for cells gcAddr, gcParcel and the name gcParcel it returns 1.
        /// </summary>
        private int FindCol(GridState.GridCellCollection cells, string strColName)
        {
            int iColIndex = -1;
            for (int iCell = 0; iCell < cells.Count; iCell++)
            {
                if (strColName.Equals(cells[iCell].Column.UniqueID))
                {
                    iColIndex = iCell;
                }
            }
            return iColIndex;
        }

        #region Parcel Rules

        /// <summary>
        /// Reads the parcel ID typed into the single added row of the calling grid and links that
        /// parcel to the address; the grid is refreshed even when no link was added.
        /// </summary>
        public Result AddrAddParcelLinkRule()
        {
            // Starts as NoDataFound, which is what returns when the grid had no single added row
            // or no gcParcel column.
            Result res = Result.NoDataFound;

            //1. Get the parcel grid.
            object val = GetControlValue(VContext.SourceID);

            //2. Add the parcel 
            if (val is GridState)
            {
                GridState.GridRowCollection rows = ((GridState)val).AddedRows;

                // Added rows collection can have only one record.
                // Hence if the count = 1 get the parcel id for that row.
                if (rows.Count == 1)
                {
                    int iColIndex = FindCol(rows[0].Cells, "gcParcel");
                    if (iColIndex > -1)
                    {
                        // The as cast gives null when the cell does not hold a string, and that
                        // null is passed on as the parcel ID.
                        string ParcelID = (rows[0].Cells[iColIndex]).Value as string;
                        res = AddParcelLink(ParcelID);
                    }
                }

                RefreshCurrentGrid(VContext.SourceID);
            }
            return res;
        }

        /// <summary>
        /// Deletes the link of the first deleted key, which must be the parcel ID string, then
        /// reloads the address's parcel links and refreshes the grid; further deleted keys are
        /// ignored.
        /// </summary>
        public Result AddrDeleteParcelLinkRule()
        {
            Result res = Result.Success;

            object val = GetControlValue(VContext.SourceID);

            if (val is GridState)
            {
                ArrayList keys = ((GridState)val).DeletedKeys;
                // By design the collection should have only one row added.
                // Fetch the Parcel ID and find the component and delete it and refresh the collection.
                if (keys.Count > 0)
                {
                    IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);

                    string delParcel = (string)keys[0];
                    res += DeleteParcelLink(delParcel);
                    res += av.AddressParcelLinks.Load();

                    res += ((GridState)val).Refresh();
                }
            }
            return res;
        }
        #endregion

        #region Asset Rules

        /// <summary>
        /// Opens the asset association popup; OnAssetPopupClose links the assets selected there.
        /// </summary>
        public Result AddrAddAssetLinkRule()
        {
            Result res = Result.Success;
            res = CallChildApplet("Welririx.AssetManagement.AssocAssetPopupApplet",
                                    new EventDelegate(OnAssetPopupClose), new object[]{true});

            return res;
        }

        /// <summary>
        /// Only the first deleted key is used, converted to an asset key; DeleteAssetLink removes
        /// every link of the address to that asset before the links reload and the grid refreshes.
        /// </summary>
        public Result AddrDeleteAssetLinkRule()
        {
            Result res = Result.Success;

            object val = GetControlValue(VContext.SourceID);

            if (val is GridState && ((GridState)val).DeletedKeys.Count > 0)
            {
                IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);

                res += DeleteAssetLink(Converter.CastToInt(((GridState)val).DeletedKeys[0]));
                res += av.AssetAddresses.Load();
                res += ((GridState)val).Refresh();
            }
            return res;
        }

        #endregion Asset Rules
        #region Contact Rules

        /// <summary>
        /// The shared contact link component is cleared before the contact search opens so values
        /// from a previous add do not carry over; OnContactPopupClose fills it with the chosen
        /// contact.
        /// </summary>
        public Result AddrAddContactLinkRule()
        {                                        
            Result res = Result.Success;

			// Environment.Addresses.Contacts grid can have one or more records.  
			IAddressContactLink piAddrNew = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);
			if(piAddrNew!=null)
			{
				piAddrNew.Clear();
			}
			res = OpenCustomSearchWindow( new EventDelegate( OnContactPopupClose ), true, false, PagePath + "/AddressContactPopup.ascx" );

            return res;
        }
		/// <summary>
		/// Invokes the Contact search window in inline edit mode for provding choice of 
		/// multiple contact popups.
		/// </summary>
		/// <returns></returns>
		public Result AddrContactPopupRule()
		{
			// Opens the same contact search page, but the callback writes the chosen contact
			// straight into the contacts grid's editor record.
			Result res = Result.Success;
			res = OpenCustomSearchWindow( new EventDelegate( OnInlineEditContactPopupClose ), true, false, PagePath + "/AddressContactPopup.ascx" );
			return res;
		}

		/// <summary>
        /// OnBeforeChange for Address Contact Links
        /// </summary>
        public Result OnBeforeContactLinkUpdate(params object[] keys)
        {
            // Before an edit, copies the contact of the link whose key is keys[0] onto the shared
            // contact link component, which AddrEditContactLinkRule later compares against the
            // stored link.
            Result res = Result.Success;

			IAddress addrBase = (IAddress)CompList.GetByID(_AddressCompListID);
			IAddressContactLink addrContactLinkNew = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);

			if(keys.Length>0 && addrContactLinkNew!=null)
			{
				foreach(IAddressContactLink acl in addrBase.AddressContactLinks)
				{
					// keys[0] is parsed from its string form, so a non-numeric key throws
					// FormatException.
					if(acl.AddressContactLinkKey==int.Parse(keys[0].ToString()))
					{
						addrContactLinkNew.Contact = acl.Contact;
						break;
					}
				}
			}
            return res;
        }

		public Result AddrEditContactLinkRule()
        {

			// Applies the first updated row of the contacts grid to the stored link with the same
			// key, saves it and refreshes the grid.
			Result res = Result.Success;
			IAddress addr = (IAddress)CompList.GetByID(_AddressCompListID);

			GridState gridState = GetControlValContaining<GridState>("grdAddrCntc");
			IAddressContactLink AddrContactPart = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);
			//If updated row(s) exist
			if( gridState != null && 
				gridState.UpdatedRows.Count > 0 &&
				AddrContactPart != null)
			{
				foreach(IAddressContactLink acl in addr.AddressContactLinks)
				{
					// The row is matched by its AddressContactLinkKey cell parsed as int; only the
					// first match is processed.
					if(acl.AddressContactLinkKey == int.Parse(gridState.UpdatedRows[0].Cells["AddressContactLinkKey"].Value.ToString()))
					{
						// The shared component's contact replaces the link's contact only when it
						// differs and has a key of at least 1, so a shared component without a
						// chosen contact leaves the current one in place.
						if( acl.Contact.ContactKey  != AddrContactPart.Contact.ContactKey && AddrContactPart.Contact.ContactKey >= 1)
						{
							acl.Contact = AddrContactPart.Contact;
						}
						// Each known column ID maps to one link property and unknown columns are
						// skipped; dates go through DateTime.Parse and flags through
						// Converter.StringToBoolean.
						foreach(GridState.GridCell gc in gridState.UpdatedRows[0].Cells)
						{
							switch( gc.Column.ID )
							{
								case"ContactCapacity.Code":
									acl.ContactCapacity.Code = gc.Value.ToString();
									break;
								case"IsOwner":
									acl.IsOwner = Converter.StringToBoolean(gc.Value.ToString());
									break;
								case"OwnerFromDate":
									acl.OwnerFromDate = DateTime.Parse(gc.Value.ToString());
									break;
								case"OwnerToDate":
									acl.OwnerToDate = DateTime.Parse(gc.Value.ToString());
									break;
								case"IsOccupant":
									acl.IsOccupant = Converter.StringToBoolean(gc.Value.ToString());
									break;
								case"OccupantFromDate":
									acl.OccupantFromDate = DateTime.Parse(gc.Value.ToString());
									break;
								case"OccupantToDate":
									acl.OccupantToDate = DateTime.Parse(gc.Value.ToString());
									break;
								// This case sets the key on the contact object the link already
								// holds, after any contact swap above.
								case"Contact.ContactKey":
									acl.Contact.ContactKey = Converter.CastToInt(gc.Value);
									break;
							}
						}
						res = acl.Update();
						// On a failed update the links are reloaded so the in-memory rows again
						// match what is stored.
						if(!res.IsSuccess)
						{
							res += addr.AddressContactLinks.Load();
						}
						gridState.Refresh();
						break;
					}
				}
			}
			return res;
		}


		public Result AddrEditLienRule()
        {
            // For each updated lien row: the stored lien is loaded, with Billing licensed the rule
            // works out whether the row resolves an unresolved lien or clears a resolution, the
            // row values are copied over, and the lien is saved at once unless delinquency history
            // exists, in which case the user is asked and ResolveLienEventHandler finishes.
            Result res = Result.Success;

			GridState gridState =(GridState)GetControlValue(GetDecoratedName("grdAddrLien"));
			//If updated row(s) exist
			if( gridState != null && gridState.UpdatedRows.Count > 0)
			{
                IAddressLien AddrLienPart = (IAddressLien)CompList.GetByID(m_ADDRESSLIEN);
				if( AddrLienPart != null )
				{
					foreach(GridState.GridRow gr in gridState.UpdatedRows)
					{
                        bool isResolved = false;
                        bool resolutionChanged = false;
                        bool clearingResolution = false;
                        bool resolvingLien = false;

                        //Set the AddressLien with the Lien Key
                        AddrLienPart.LienKey = (int)gr.Cells["alvtKeyCol"].Value;
                        // The shared lien component is loaded from the row's key cell alvtKeyCol
                        // before any comparison.
                        res = AddrLienPart.LoadByKey();
                        //if billing is enabled we need to check the Resolution, ResolvedBy and ResolvedDateTime
                        //to determine if this is just a basic update or an update that may require validations 
                        //about a delinquency history row 
                        if (res.IsSuccess && CurrentUser.HasLicense("Billing"))
                        {
                            //Is there resolution data in the DB for this lien?
                            isResolved = !(AddrLienPart.Resolution.Code.Equals(" ") 
                                && AddrLienPart.ResolvedBy.EmployeeID.Equals(" ") 
                                && AddrLienPart.ResolvedDateTime.Equals(NullDefault.DateTimeDefault));

                            //Does the grid row change the resolution data?
                            if (isResolved)
                            {
                                // For a stored resolution, any difference in code, resolver or
                                // resolved time between the database and the row counts as a
                                // change.
                                resolutionChanged = !(AddrLienPart.Resolution.Code.Equals((string)gr.Cells["alvtResolution"].Value)
                                    && AddrLienPart.ResolvedBy.EmployeeID.Equals((string)gr.Cells["alvtResolvedBy"].Value)
                                    && AddrLienPart.ResolvedDateTime.Equals((DateTime)gr.Cells["alvtResolvedDTTM"].Value));
                            }
                            else
                            {
                                // For a lien with no stored resolution, the row counts as changed
                                // when its code or resolver differs from NullDefault.StringDefault
                                // or its time differs from the stored one.
                                resolutionChanged = !(NullDefault.StringDefault.Equals(gr.Cells["alvtResolution"].Value.ToString())
                                    && NullDefault.StringDefault.Equals(gr.Cells["alvtResolvedBy"].Value.ToString())
                                    && AddrLienPart.ResolvedDateTime.Equals((DateTime)gr.Cells["alvtResolvedDTTM"].Value));
                            }

                            //A lien without resolution data is being resolved
                            if (resolutionChanged && AddrLienPart.Resolution.Code.Equals(" ") 
                                && AddrLienPart.ResolvedDateTime.Equals(NullDefault.DateTimeDefault)
                                && AddrLienPart.ResolvedBy.EmployeeID.Equals(" "))
                            {
                                // Resolving means the change starts from a lien whose code and
                                // resolver are a single space and whose time is
                                // NullDefault.DateTimeDefault.
                                resolvingLien = true;
                            }

                            //The resolution of a resolved lien is being cleared
                            if (resolutionChanged && isResolved)
                            {
                                // Clearing is true when a stored code or resolver is not a single
                                // space while the row holds NullDefault.StringDefault for it, or
                                // when a set stored time differs from the row's time.
                                clearingResolution = !((AddrLienPart.Resolution.Code.Equals(" ") 
                                        || !NullDefault.StringDefault.Equals(gr.Cells["alvtResolution"].Value.ToString()))
                                    && (AddrLienPart.ResolvedBy.EmployeeID.Equals(" ") 
                                        || !NullDefault.StringDefault.Equals(gr.Cells["alvtResolvedBy"].Value.ToString()))
                                    && (AddrLienPart.ResolvedDateTime.Equals((DateTime)gr.Cells["alvtResolvedDTTM"].Value)
                                        || AddrLienPart.ResolvedDateTime.Equals(NullDefault.DateTimeDefault)));
                            }
                        }

                        if (res.IsSuccess)
                        {
                            //Copy the values of the grid row to the lien
                            AddrLienPart.FilingNumber = (string)gr.Cells["alvtFilingNum"].Value;
                            // Every grid column is copied with a direct cast, so each cell must
                            // hold exactly the cast type or InvalidCastException is thrown.
                            AddrLienPart.FilingStatus.Code = (string)gr.Cells["alvtFilingStatus"].Value;
                            AddrLienPart.FilingType.Code = (string)gr.Cells["alvtFilingType"].Value;
                            AddrLienPart.FiledLocation = (string)gr.Cells["alvtFiledLocation"].Value;
                            AddrLienPart.FiledBy.EmployeeID = (string)gr.Cells["alvtFiledBy"].Value;
                            AddrLienPart.FiledDateTime = (DateTime)gr.Cells["alvtFiledDTTM"].Value;
                            AddrLienPart.Amount = (decimal)gr.Cells["alvtAmount"].Value;
                            AddrLienPart.Grantee = (string)gr.Cells["alvtGrantee"].Value;
                            AddrLienPart.Grantor = (string)gr.Cells["alvtGrantor"].Value;
                            AddrLienPart.Resolution.Code = (string)gr.Cells["alvtResolution"].Value;
                            AddrLienPart.ResolvedDateTime = (DateTime)gr.Cells["alvtResolvedDTTM"].Value;
                            AddrLienPart.ResolvedBy.EmployeeID = (string)gr.Cells["alvtResolvedBy"].Value;
                            AddrLienPart.UpdatedDateTime = (DateTime)gr.Cells["alvtUpdatedDTTM"].Value;
                            AddrLienPart.HoldNumber = (string)gr.Cells["alvtHoldNum"].Value;
                            AddrLienPart.ServiceAuthorizedBy = (string)gr.Cells["alvtServiceAuth"].Value;
                            AddrLienPart.Comments = (string)gr.Cells["alvtComments"].Value;

                            // Only rows that resolve a lien or clear a resolution need the
                            // delinquency history check; other rows are saved directly below.
                            if (clearingResolution || resolvingLien) //Here we need to do the validation
                            {
                                //Now we do the validation over the lien for see if there is a Delinquency History row
                                IDelinquencyHistoryCollection delinquencyHistoryColl =
                                    NewComponent("Welririx.Billing.DelinquencyHistoryCollection", CurrentUser) as IDelinquencyHistoryCollection;
                                if (delinquencyHistoryColl != null)
                                {
                                    DBOperativeCollection dbOpCollection = new DBOperativeCollection();
                                    // Delinquency history rows tied to this lien key decide
                                    // whether the user must confirm before the lien changes.
                                    dbOpCollection.Add(new IDOperativeByCommonID("Billing", "DelinquencyHistory.AddressLien.LienKey", ComparisonOperator.Equal, AddrLienPart.LienKey));
                                    res += delinquencyHistoryColl.Load(dbOpCollection);
                                    //If this Delinquency History collection is not empty we need to ask
                                    //for confirmation from the user to execute an action
                                    if (res.IsSuccess && !res.IsNoDataFound ) 
                                    {
                                        // One of three prompts is shown, all answered by
                                        // ResolveLienEventHandler: clearing a resolution,
                                        // resolving with resolver or resolved time missing, or a
                                        // complete resolution.
                                        if (clearingResolution)
                                        {
                                            string strMessage =
                                                LoadLocalString("ClearResolvedLien");
                                            string strMessageTitle = LoadLocalString("ResolveLienMessageTitle");
                                            res += OpenMessageBox(strMessage, 
                                                CmdShowMessageBox.MessageBoxType.YesNo, 
                                                strMessageTitle, 
                                                NullDefault.StringDefault, 
                                                new EventDelegate(ResolveLienEventHandler),
                                                CmdShowMessageBox.MessageBoxButton.No);
                                        }
                                        else if (AddrLienPart.ResolvedBy.EmployeeID.Length < 1 //The user is trying to resolve a 
																								 // lien and have 
																								 // resolvedby or resolveddatetime empty
                                                       || AddrLienPart.ResolvedDateTime.Equals(NullDefault.DateTimeDefault))
                                        {
                                            string strMessage =
                                                LoadLocalString("RequiredColumnsForResolveLien");
                                            string strMessageTitle = LoadLocalString("ResolveLienMessageTitle");
                                            res += OpenMessageBox(strMessage,
                                                CmdShowMessageBox.MessageBoxType.YesNo,
                                                strMessageTitle,
                                                NullDefault.StringDefault,
                                                new EventDelegate(ResolveLienEventHandler),
                                                CmdShowMessageBox.MessageBoxButton.No);
                                        }
                                        else
                                        {
                                            string strMessage =
                                                LoadLocalString("ResolveLien");
                                            string strMessageTitle = LoadLocalString("ResolveLienMessageTitle");

                                            res += OpenMessageBox(strMessage,
                                                CmdShowMessageBox.MessageBoxType.YesNo,
                                                strMessageTitle,
                                                NullDefault.StringDefault,
                                                new EventDelegate(ResolveLienEventHandler),
                                                CmdShowMessageBox.MessageBoxButton.No);
                                        }

                                        // The lien in the complist waits for the answer; later rows load into a new one.
                                        AddrLienPart = (IAddressLien)NewComponent(m_ADDRESSLIENMoniker);
                                    }
                                    else //The Collection of DelinquencyHistory Rows is empty so we can Persist the lien
                                    {
                                        // With no delinquency history there is nothing to confirm,
                                        // so the lien is saved and the lien grid refreshed.
                                        res += AddrLienPart.Update();
                                        if (res.IsSuccess)
                                        {
                                            res += RefreshAddrLienGrid(sgrdAddressLienID);
                                        }
                                    }
                                }
                                else // The DelinquencyHistory object was not instantiated
                                {
                                    res += new Result(this, (int)AppletErrorCode.FAILEDTOCreateAnObject, ResultSeverity.Error,
                                              "Failed to create a new object of AccountDelinquency in AddrEditLienRule");
                                }
                            }
                            else if (res.IsSuccess) //Validation are not necessary so we can update the lien
                            {
                                res += AddrLienPart.Update();
                                if (res.IsSuccess)
                                {
                                    res += RefreshAddrLienGrid(sgrdAddressLienID);
                                }
                            }
                        }

					}// foreach gridState

				}else // Lien Part was not repopulated Correctly
				{
					res += new Result(this, (int) AppletErrorCode.NULLComponentINCompList, ResultSeverity.Error, 
						"Failed to repopulate the AddressLien object from Complist in AddrEditLienRule");
				}

			}//Update was passed
			
			return res;
		}


        public Result ResolveLienEventHandler(params object[] args)
        {
            // Acts only on a Yes answer with Billing licensed, calling ResolveLienOutOfBilling on
            // the lien held in CompList, which AddrEditLienRule filled with the row values before
            // it asked.
            Result res = Result.Success;

            if (args.Length > 0 && args[0].Equals("Yes")
                && CurrentUser.HasLicense("Billing"))
            {
                IAddressLien AddrLienPart = (IAddressLien)CompList.GetByID(m_ADDRESSLIEN);
                if (AddrLienPart != null)
                {
                    res += AddrLienPart.ResolveLienOutOfBilling();
                    if (res.IsSuccess)
                    {
                        res += RefreshAddrLienGrid(sgrdAddressLienID);
                    }
                }
                else
                {
                    res += new Result(this, 
                        (int)AppletErrorCode.NULLComponentINCompList, 
                        ResultSeverity.Error,
                              "Failed to repopulate the AddressLien object from Complist in ResolveLienEventHandler");
                }
            }
            return res;
        }

        /// <summary>
        /// ///Address AddressLien page RefreshGrid
        /// </summary>
        /// <returns></returns>
        private Result RefreshAddrLienGrid(string p_sControlID)
        {
            // The whole address is reloaded by key before the grid refresh so the lien grid reads
            // current data.
            Result res = Result.Success;

            IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
            if (av != null)
            {
                res += av.LoadByKey();
                if (res.IsSuccess)
                {
                    res += RefreshCurrentGrid(p_sControlID);
                }
            }
            else
            {
                res += new Result(this, (int)AppletErrorCode.NULLComponentINCompList, ResultSeverity.Error,
                          "Failed to repopulate the Address object from Complist in RefreshAddrLienGrid");
            }

            return res;
        }


		public Result AddrDeleteLienRule()
        {
            // Loads the lien of the first deleted key and deletes it; with Billing licensed a lien
            // that still has pending line items is kept and a DeleteLien message shown instead.
            Result res = Result.Success;
			GridState gridState =(GridState)GetControlValue(GetDecoratedName("grdAddrLien"));
			if( gridState != null )
			{
				IAddressLien AddrLienPart = (IAddressLien)CompList.GetByID(m_ADDRESSLIEN);
				if( AddrLienPart != null )
				{
					ArrayList keys = gridState.DeletedKeys;
					// By design the collection should have only one row deleted.
					if( keys.Count > 0 )
					{
						AddrLienPart.LienKey = (int)keys[0];
                        res = AddrLienPart.LoadByKey();
                        if (res.IsSuccess && !res.IsNoDataFound)
                        {
                            if (CurrentUser.HasLicense("Billing"))
                            {
                                ILineItemPendingStatesCollection pendingItemsCollection
                                        = (ILineItemPendingStatesCollection)NewComponent("Welririx.Billing.LineItemPendingStatesCollection");
                                if (pendingItemsCollection != null)
                                {
                                    DataSetPager pagerLineItemPending = null;
                                    // The pager passed by reference receives the pending line
                                    // items; if it stays null neither the message nor the delete
                                    // happens.
                                    res += pendingItemsCollection.GetPendingLineItemsForAddressLien(AddrLienPart.LienKey, true, ref pagerLineItemPending);
                                    if (pagerLineItemPending != null)
                                    {
                                        // Example: one pending row blocks the delete and shows the
                                        // message, zero rows lets the lien be deleted.
                                        if (pagerLineItemPending.Tables[0].Rows.Count > 0)
                                        {
                                            string strMessage =
                                                LoadLocalString("DeleteLien");

                                            res += OpenMessageBox(strMessage, CmdShowMessageBox.MessageBoxType.OK);
                                        }
                                        else
                                        {
                                            res += AddrLienPart.Delete();
                                        }
                                    }
                                }
                                else
                                {
                                    res += new Result(this, (int)AppletErrorCode.FAILEDTOCreateAnObject, ResultSeverity.Error,
                                              "Failed to create a new object of LineItemPendingStatesCollection in AddrDelteLienRule");
                                }
                            }
                            else
                            {
                                res += AddrLienPart.Delete();
                            }


                        }
                        else
                        {
                            res += new Result(this, (int)AppletErrorCode.FAILEDTOLoad, ResultSeverity.Error,
                                  "Failed to load Lien for LienKey =" +AddrLienPart.LienKey + " in AddrDelteLienRule");
                        }
						if(res.IsSuccess)
						{
							res += RefreshAddrLienGrid(sgrdAddressLienID);
						}
					}
				}else
				{
					res += new Result(this, (int) AppletErrorCode.NULLComponentINCompList, ResultSeverity.Error, 
						"Failed to repopulate the AddressLien object from Complist in AddrDelteLienRule");
				}

			}
			return res;
		}
		public Result AddrDeleteContactLinkRule()
        {
			// Deletes each contact link of the address whose contact key equals the first deleted
			// key, each in its own provider transaction, and then reloads the links.
			Result res = Result.Success;

			object val = GetControlValue(VContext.SourceID);

            if (val is GridState)
            {
                ArrayList keys = ((GridState)val).DeletedKeys;
                // Find the contact link of the deleted contact, delete it and refresh the collection.
                if (keys.Count > 0)
                {
                    IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);

                    foreach (IAddressContactLink acl in av.AddressContactLinks)
                    {
                        //get the index of the contact key at which to remove the row
                        if (acl.Contact.ContactKey == (int)keys[0])
                        {
                            // A commit happens only while res is still successful and a rollback
                            // otherwise, so a failure earlier in res also rolls back later
                            // deletes.
                            CurrentUser.GetProvider().BeginTransaction();

                            try
                            {
                                res += acl.Delete();
                            }
                            catch (Exception ex)
                            {
                                //We should not delete the address but just this part.
                                res += new Result(1219031, ResultSeverity.Error,
                                    "Failed to delete Address/contact Link " + ex.Message);
                            }
                            finally
                            {
                                //Rollback if some of the code above has failed.
                                if (res.IsSuccess)
                                    res = CurrentUser.GetProvider().Commit();
                                else
                                    res += CurrentUser.GetProvider().Rollback();
                            }
                        }
                    }
                    res += av.AddressContactLinks.Load();
                }
            }
            return res;
		}

        #endregion Contact Rules

        public Result OnAssetPopupClose(params object[] keys)
        {
            // Links each asset selected in the popup grid, reading the key from the primary column
            // as an int or numeric string; keys of 1 or less are skipped.
            Result res = Result.Success;

            object val;
            if (keys != null && keys.Length > 0)
                val = keys[0];
            else
                val = null;

            if (val != null && val is GridState)
            {
                GridState gridState = (GridState)val;

                int key = -1;

                object objKey = "";

                foreach (GridState.GridRow row in gridState.SelectedRows)
                {

                    //Changed to handle when a string gets passed that represents the key instead of passing the Int type
                    objKey = row.Cells[gridState.PrimaryColumn].Value;

                    if (objKey is string)
                    {
                        string strKey = (string)objKey;

                        if (strKey != null && strKey.Length > 0)
                        {
                            key = int.Parse(strKey);
                        }
                    }
                    else if (objKey is int)
                    {
                        key = (int)objKey;
                    }
                    if (key > 1)
                    {
                        // AddAssetLink adds only when no link exists yet, so choosing an asset
                        // that is already linked changes nothing.
                        res += AddAssetLink(key);
                        if (res.IsSuccess)
                        {
                            IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
                            if (av != null)
                            {
                                res += av.AssetAddresses.Load();
                                // When the empty ID yields no GridState, RefreshCurrentGrid
                                // refreshes every GridState among the control values.
                                RefreshCurrentGrid(""); // Bad hack GetDecoratedName null 
                            }
                        }
                    }
                }
            }

            return res;
        }

		public Result OnInlineEditContactPopupClose(params object[] keys)
		{
			// Copies the contact key and names from the first selected search row into the editor
			// record of the contacts grid.
			Result res = Result.Success;
			string strGridName =  GetDecoratedName("grdAddrCntc");
			GridState selectContactState = (GridState)keys[0];

			if (strGridName.Length > 0)
			{
				GridState gsAddrCntc = (GridState)GetControlValue(strGridName);
				//The person ID is updated in this function since the Applet width is small enough to create a new row, it is easier to just 
				//add the required values to the added row.
				if (selectContactState != null)
				{
					string CntctLastName = Converter.CastToString(selectContactState.SelectedRows[0].Cells["Contact.Identity.LastName"].Value);
					string CntctFirstName = Converter.CastToString(selectContactState.SelectedRows[0].Cells["Contact.Identity.FirstName"].Value);

					// _EDITOR_RECORD_ addresses the row being edited inline; the key goes into
					// gContactKey and the names into gLastName and gFirstName.
					res = gsAddrCntc.SetCellValue("_EDITOR_RECORD_", gsAddrCntc.Columns["gContactKey"], Converter.CastToInt(selectContactState.SelectedKey));
					gsAddrCntc.SetCellValue("_EDITOR_RECORD_", gsAddrCntc.Columns["gLastName"], CntctLastName);
					gsAddrCntc.SetCellValue("_EDITOR_RECORD_", gsAddrCntc.Columns["gFirstName"], CntctFirstName);
				}
			}
			return res;
		}
		public Result OnAddContactLink(params object[] vals)
        {
            // Saves the first added row of the contacts grid as a new contact link, reloads it by
            // its new key into the address's collection and clears the shared component for the
            // next add.
            Result res = Result.Success;
            try
            {
				IAddress addrBase = CompList.GetById<IAddress>(_AddressCompListID);

				GridState cgState = GetControlValContaining<GridState>("grdAddrCntc");
				IAddressContactLink AddrContactPartNew = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);

				// Any exception in the steps below is returned by the catch as an error Result.
				if( cgState.AddedRows.Count > 0 && AddrContactPartNew != null)
				{
					foreach(GridState.GridCell gc in cgState.AddedRows[0].Cells)
					{
						switch( gc.Column.ID )
						{
							case"ContactCapacity.Code":
								AddrContactPartNew.ContactCapacity.Code = gc.Value.ToString();
								break;
							case"IsOwner":
								AddrContactPartNew.IsOwner = Converter.StringToBoolean(gc.Value.ToString());
								break;
							case"OwnerFromDate":
								AddrContactPartNew.OwnerFromDate = DateTime.Parse(gc.Value.ToString());
								break;
							case"OwnerToDate":
								AddrContactPartNew.OwnerToDate = DateTime.Parse(gc.Value.ToString());
								break;
							case"IsOccupant":
								AddrContactPartNew.IsOccupant = Converter.StringToBoolean(gc.Value.ToString());
								break;
							case"OccupantFromDate":
								AddrContactPartNew.OccupantFromDate = DateTime.Parse(gc.Value.ToString());
								break;
							case"OccupantToDate":
								AddrContactPartNew.OccupantToDate = DateTime.Parse(gc.Value.ToString());
								break;
							case"Contact.ContactKey":
								AddrContactPartNew.Contact.ContactKey = Converter.CastToInt(gc.Value);
								break;
						}
					}
					// The new link is tied to the address by key just before Add.
					AddrContactPartNew.Address.AddressKey = addrBase.AddressKey;
					res = AddrContactPartNew.Add();
					if(res.IsSuccess)
					{
						// A separate component is loaded by the new key so the address collection
						// receives the stored row rather than the shared editing component.
						IAddressContactLink piContactNew = NewComponent<IAddressContactLink>(CurrentUser);

						if (piContactNew != null)
						{
							piContactNew.AddressContactLinkKey = AddrContactPartNew.AddressContactLinkKey;
							res = piContactNew.LoadByKey();
							if(res.IsSuccess)
							{
								addrBase.AddressContactLinks.Add(piContactNew);
								cgState.Refresh();
								// Clearing the shared component after a successful add readies it
								// for the next contact.
								AddrContactPartNew.Clear();
							}
						}
					}
				}
			}
            catch (Exception ex)
            {
                res = new Result(-1, ResultSeverity.Error, ex);
            }

            return res;
        }

        public Result OnContactPopupClose(params object[] keys)
        {
            // Takes the contact chosen in the search popup, loads it into the shared contact link
            // component and writes its names and key into the contacts grid editor record;
            // OnAddContactLink later saves it.
            Result res = Result.Success;

            try
            {
				object piResult;
                if (keys != null && keys.Length > 0)
                    piResult = keys[0];
                else
					piResult = null;

                if (piResult != null && piResult is GridState)
                {
					GridState gridState = (GridState)piResult;

					int iContactID = -1;

					// The selected key may be a numeric string or an int; a key of 1 or less, or
					// an empty string, is ignored.
					if (gridState.SelectedKey is string)
					{
						string strKey = (string)gridState.SelectedKey;

						if (strKey != null && strKey.Length > 0)
						{
							iContactID = int.Parse(strKey);
						}
					}
					else if (gridState.SelectedKey is int)
					{
						iContactID = (int)gridState.SelectedKey;
					}

					if (iContactID > 1)
					{
						IAddressContactLink piContactNew = CompList.GetById<IAddressContactLink>(m_ADDRESSCONTACTLINK);

						if (piContactNew != null)
						{
							piContactNew.Contact.ContactKey = iContactID;
							res = piContactNew.Contact.LoadByKey();
							if (res.IsSuccess && !res.IsNoDataFound )
							{
								IAddress av = CompList.GetById<IAddress>(_AddressCompListID);
								GridState cgState = GetControlValContaining<GridState>("grdAddrCntc");

								if (cgState != null && av != null)
								{
									piContactNew.Address = av;

									// The column objects come from the popup's grid state while
									// the values are written into the contacts grid, so both grids
									// must use these column IDs.
									cgState.SetCellValue("_EDITOR_RECORD_", gridState.Columns["Contact.Identity.LastName"], piContactNew.Contact.Identity.LastName);
									cgState.SetCellValue("_EDITOR_RECORD_", gridState.Columns["Contact.Identity.FirstName"], piContactNew.Contact.Identity.FirstName);
									cgState.SetCellValue("_EDITOR_RECORD_", gridState.Columns["Contact.ContactKey"], iContactID);
								}
							}
						}
					}
				}
			}
            catch (Exception ex)
            {
                res += new Result(-1, ResultSeverity.Error, ex); 
            }

            return res;
        }
        #region Support Methods

        public Result RefreshCurrentGrid(string CurrentGrid)
        {
            // Returns NoDataFound in every case.
            Result res = Result.NoDataFound;

            object val = GetControlValue(CurrentGrid);

            // When the named control holds a GridState only that grid is refreshed; otherwise
            // every GridState among the control values is refreshed.
            if (val is GridState)
            {
                ((GridState)val).Refresh(true);
            }
            else
            {
                IDictionaryEnumerator iter = VContext.ControlValues.GetEnumerator();
                if (iter != null)
                {
                    while (iter.MoveNext())
                    {
                        if (iter.Value is GridState)
                        {
                            GridState gs = iter.Value as GridState;
                            gs.Refresh( true );
                        }
                    }
                }
            }

            return res;
        }
        #endregion

        #region Infoviewer Commands

        public Result CloseRule()
        {

            return DefaultCloseRule();
        }

        /// <summary>
        /// Fires the address popup and loads the address
        /// </summary>
        /// <returns>Result - the result from code execution</returns>
        public Result OnClickPopupAddress()
        {
            // Asks the address for extra search columns, conditions and ordering; when it supplies
            // conditions a query runs first and its first table is preloaded into the popup along
            // with those conditions, otherwise the plain popup opens.
            Result res = Result.Success;

            //create a collection of IDOperative to pass in so that we can add new search params if needed
            IAddress piAddress = (IAddress)CompList.GetByID(_AddressCompListID);
            DBOperativeCollection dOpSelectColl = new DBOperativeCollection();
            DBOperativeCollection dOpWhereColl = new DBOperativeCollection();
            DBOperativeCollection dOpOrderCollection = new DBOperativeCollection();

            //get the extra any search params that we need to add from addressLocaleWorkhorse
            res = piAddress.GetSearchParams("Property", _AddressCompListID, dOpSelectColl, dOpWhereColl, dOpOrderCollection, false, false, true);
            //if we have over 0
            //query to fil in the datatable on the start of the lookup popup
            if (dOpWhereColl.Count > 0)
            {
                // The builder uses the current user's provider and takes the select and where
                // operatives from the address.
                SqlBuilder sqlBuilder;
                DataSetPager dsPager = null;
                sqlBuilder = new SqlBuilder(Context.CurrentUser.GetProvider());
                if (sqlBuilder != null)
                {
                    sqlBuilder.InitializeQuery();
                }
                if (sqlBuilder != null && res.IsSuccess && dOpSelectColl != null)
                {
                    sqlBuilder.SetAllSelectColumns(dOpSelectColl);
                }
                if (sqlBuilder != null && res.IsSuccess && dOpWhereColl != null)
                {
                    sqlBuilder.SetAllWhereOperatives(dOpWhereColl);
                }
                if (dOpOrderCollection != null && res.IsSuccess)
                {
                    // Each order operative adds an ORDER BY on its qualified common ID in the
                    // first product family; res keeps only the last AddOrderBy result.
                    foreach (IDOperativeByCommonID dOrderOp in dOpOrderCollection)
                    {
                        res = sqlBuilder.AddOrderBy(dOrderOp.ProductFamilyAndTableArray[0].sProductFamily, dOrderOp.QualifiedCommonID );
                    }
                }
                // The query is capped at the system's maximum lookup count.
                sqlBuilder.DataSource.MaxRecords = ServerApplication.SysConfig.MaximumLookups;

                if (res.IsSuccess)
                {
                    res = sqlBuilder.ExecuteSql(ref dsPager);
                }
                DataTablePager dtpInitialData = null;
                // Only the first table is preloaded; with no result set the popup opens with a
                // null table.
                if (dsPager != null && dsPager.Tables.Count > 0)
                {
                    dtpInitialData = dsPager.Tables[0];
                }
                //open the popup with this new datatable preloaded in the popup
                //as well as disable the Excute SQL that we would get in the popup
                //since we will need to calculate the extra where condition for the 
                //data
                res = OpenCustomSearchWindow(new EventDelegate(OnAddrPopupClose), true, true,
                    PagePath + "/" + AddressLocaleHelper.GetAddressPopupOnlyPageName(), dtpInitialData, dOpWhereColl);
            }
            else
            {
                res = OpenCustomSearchWindow(new EventDelegate(OnAddrPopupClose), true, true,
                    PagePath + "/" + AddressLocaleHelper.GetAddressPopupOnlyPageName());
            }


            return res;
        }

        public Result OnAddrPopupClose(params object[] keys)
        {
            // Accepts a GridState whose selected key is a string or int, or a plain int; any other
            // value, or a key of 1 or less, leaves the current address unchanged.
            Result res = Result.Success;

            object val;
            int iAddressKey = 1;
            if (keys != null && keys.Length > 0)
                val = keys[0];
            else
                val = null;

            //Value from popup if a grid state
            if (val != null && val is GridState)
            {
                if (((GridState)val).SelectedKey is string)
                {
                    string strKey = (string)((GridState)val).SelectedKey;

                    if (strKey != null && strKey.Length > 0)
                    {
                        iAddressKey = int.Parse(strKey);
                    }
                }
                else if (((GridState)val).SelectedKey is int)
                {
                    iAddressKey = (int)((GridState)val).SelectedKey;
                }
            }
                //value from popup is just a plain int
            else if (val is int)
            {
                iAddressKey = (int)val;
            }
            //If we got a valid value, we need to set the addressKey on the address component
            //and load the address.  This will cause the component collections to refresh
            //so our rescan of the infoviewer controls will get the freshest values
            if (iAddressKey > 1)
            {
                IAddress piAddress = (IAddress)CompList.GetByID(_AddressCompListID);
                //set the addressKey, so when the component is loaded it will get the correct values
                piAddress.AddressKey = iAddressKey;
                // Loading by key refreshes the address's child collections, and asset locations
                // are reloaded separately.
                res = piAddress.LoadByKey();
				res += LoadAssetLocations(piAddress.AddressKey);
                //set this value so that when we do a rescan of the controls and it hits the
                //RuleEscapeString functions then populate the controls with the correct values
                PrimaryKey = iAddressKey;
            }
            return res;
        }

        private Result AddComponent(IComponent piComponent)
        {
            // Adds one component inside a provider transaction, turning an exception into an error
            // result that causes a rollback; the commit or rollback result is not merged into res,
            // unlike in DeleteComponent.
            Result res = Result.Success;

            CurrentUser.GetProvider().BeginTransaction();

            try
            {
                res = piComponent.Add();
            }
            catch (Exception exc)
            {
                res += new Result(0, ResultSeverity.Error, exc);
            }
            finally
            {
                //Rollback if some of the code above has failed.
                if (res.IsSuccess)
                    CurrentUser.GetProvider().Commit();
                else
                    CurrentUser.GetProvider().Rollback();
            }

            return res;
        }

        private Result AddAssetLink(int piAssetKey)
        {
            // Links an asset to the address only when LoadByID finds no link yet, then reloads the
            // address's asset links.
            Result res = Result.Success;

            IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
            if (av != null)
            {
                IAssetAddress assetAddr = (IAssetAddress)NewComponent("Welririx.AssetManagement.AssetAddress");
                assetAddr.Address.AddressKey = av.AddressKey;

                assetAddr.Asset.AssetKey = piAssetKey;
                assetAddr.Address = av;

                // NoDataFound means the link is new; an existing link leaves res successful and
                // nothing is added.
                res += assetAddr.LoadByID();
                //valid and nodata only so that if there is one it will not add it.
                if (res.IsNoDataFound)
                {
                    res += AddComponent(assetAddr);
                    if (res.IsSuccess)
                    {
                        res = av.AssetAddresses.Load();
                    }
                }
            }
            return res;
        }
        private Result AddParcelLink(IParcel piParcel)
        {
            // Links a parcel only when LoadByKey finds no existing link, then reloads the
            // address's parcel links.
            Result res = Result.Success;
            IAddressParcelLink parcelLink = (IAddressParcelLink)NewComponent("Welririx.Property.AddressParcelLink");
            IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
            parcelLink.Address = av;
            parcelLink.Parcel = piParcel;

            //load first to make sure the link does not already exist
            //if it is no data then move on.
            res += parcelLink.LoadByKey();
            //valid and nodata only so that if there is one it will not add it.
            if (res.IsNoDataFound)
            {
                res += AddComponent(parcelLink);
                if (res.IsSuccess)
                {
                    res = av.AddressParcelLinks.Load();
                }
            }
            return res;

        }

        private Result AddParcelLink(string piParcelID)
        {
            // Resolves the parcel ID, rejects unknown IDs and parcels already linked to this
            // address with a localized message, and otherwise calls the IParcel overload.
            Result res = Result.NoDataFound;

            //get the parcel component
            IParcel piParcel = (IParcel)NewComponent("Welririx.Property.Parcel");
            piParcel.ParcelID = piParcelID;
            res = piParcel.LoadByID();
            if (res.IsSuccess)
            {
                //3 options if nodata is valid, the parcel id is invalid
                //check the collection of selected parcelIDs, the parcel is already linked
                //or create a new parcel link
                string strErrMsg = null;
                // Example: an ID matching no parcel shows InvalidLinkedParcelID with that ID
                // filled in, and a parcel whose key is already in AddressParcelLinks shows
                // ParcelAlreadyLinked.
                if (res.IsNoDataFound)
                {
					string[] astrMessage = new string[]{piParcel.ParcelID};
	                strErrMsg = LoadLocalString("InvalidLinkedParcelID", astrMessage);
                }
                else
                {
                    IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
                    foreach (IAddressParcelLink ap in av.AddressParcelLinks)
                    {
                        if (ap.Parcel.ParcelKey == piParcel.ParcelKey)
                        {
	                        strErrMsg = LoadLocalString("ParcelAlreadyLinked");
                            break;
                        }
                    }
                }

                //If an error message is set, give an error otherwise continue
                if (strErrMsg == null)
                {
                    res = AddParcelLink(piParcel);
                }
                else
                {
                    // res becomes the message box result, so a rejected ID does not come back as
                    // an error.
                    res = OpenMessageBox(strErrMsg);
                }
            }
            return res;

        }

        #region Delete Logic
        private Result DeleteComponent(IComponent piComponent)
        {
            // Deletes one component in its own provider transaction; on success res takes the
            // commit result, on failure the rollback result is added.
            Result res = Result.Success;

            CurrentUser.GetProvider().BeginTransaction();

            try
            {
                res += piComponent.Delete();
            }
            catch (Exception exc)
            {
                res += new Result(0, ResultSeverity.Error, exc);
            }
            finally
            {
                //Rollback if some of the code above has failed.
                if (res.IsSuccess)
                    res = CurrentUser.GetProvider().Commit();
                else
                    res += CurrentUser.GetProvider().Rollback();
            }
            return res;
        }

        private Result DeleteAssetLink(int piAssetKey)
        {
            // Removes every asset link of the address with the given asset key; no address or no
            // match returns success.
            Result res = Result.Success;

            IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
            if (av != null)
            {
                foreach (IAssetAddress aa in av.AssetAddresses)
                {
                    if (piAssetKey.Equals(aa.Asset.AssetKey))
                    {
                        res += DeleteComponent(aa);
                    }
                }
            }
            return res;
        }

        private Result DeleteParcelLink(string piParcelID)
        {
            // Removes every parcel link of the address whose parcel ID string equals the given
            // one.
            Result res = Result.Success;
            IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);
            foreach (IAddressParcelLink ap in av.AddressParcelLinks)
            {
                if (piParcelID.Equals(ap.Parcel.ParcelID))
                {
                    res += DeleteComponent(ap);
                }
            }
            return res;

        }
        #endregion Delete
        #endregion

        /// <summary>
        /// Method to load the Address components from the Map Drawer
        /// </summary>
        /// <param name="complist">IComponent Collection selected from the map drawer</param>
        /// <returns>
        /// Result - the result from code execution
        /// </returns>
        public Result OnSelectFromMapDrawer(ComponentList complist)
        {
            // Links each asset and parcel in the map drawer selection to the address, then reloads
            // and refreshes the asset grid Grid1 and the parcel grid grdParcelLink only for the
            // kinds that were added.
            Result res = Result.Success;
            IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);

            //	Get the enumerator and iterate, generic methodology
            IDictionaryEnumerator iEnum = (IDictionaryEnumerator)complist.GetEnumerator();
            if (iEnum != null)
            {
                bool bFoundAsset = false;
                bool bFoundParcel = false;
                while (iEnum.MoveNext())
                {
                    IComponent comp = iEnum.Value as IComponent;
                    if (comp != null)
                    {
                        if (comp is AssetManagement.IBaseAsset)
                        {
                            res += AddAssetLink(((AssetManagement.IBaseAsset)comp).AssetKey);
                            if (res.IsSuccess)
                            {
                                bFoundAsset = true;
                            }
                        }
                        else if (comp is IParcel)
                        {
                            res += AddParcelLink((IParcel)comp);
                            if (res.IsSuccess)
                            {
                                bFoundParcel = true;
                            }
                        }
                    }
                }
                if (bFoundAsset)
                {
                    string sgrdAsset = GetDecoratedName("Grid1");

                    av.AssetAddresses.Load();
                    // When the decorated name is null only the collection is reloaded and no grid
                    // is refreshed.
                    if (sgrdAsset != null)
                    {
                        RefreshCurrentGrid(sgrdAsset);
                    }
                }
                if (bFoundParcel)
                {
                    string sgrdParcel = GetDecoratedName("grdParcelLink");

                    av.AddressParcelLinks.Load();
                    if (sgrdParcel != null)
                    {
                        RefreshCurrentGrid(sgrdParcel);
                    }
                }
            }
            return res;
        }

        public Result OnRemoveFromMapDrawer(ComponentList complist)
        {
            // Unlinks each asset or parcel in the map drawer selection, then reloads the affected
            // collections and refreshes their grids.
            Result res = Result.Success;

            //	Get the enumerator and iterate, generic methodology
            IDictionaryEnumerator iEnum = (IDictionaryEnumerator)complist.GetEnumerator();
            if (iEnum != null)
            {
                bool bFoundAsset = false;
                bool bFoundParcel = false;
                IAddress av = (IAddress)CompList.GetByID(_AddressCompListID);

                while (iEnum.MoveNext())
                {
                    IComponent comp = iEnum.Value as IComponent;
                    if (comp != null)
                    {
                        if (comp is AssetManagement.IBaseAsset)
                        {
                            res += DeleteAssetLink(((AssetManagement.IBaseAsset)comp).AssetKey);
                            if (res.IsSuccess)
                            {
                                bFoundAsset = true;
                            }
                        }
                        else if (comp is IParcel)
                        {
                            res += DeleteParcelLink(((IParcel)comp).ParcelID);
                            if (res.IsSuccess)
                            {
                                bFoundParcel = true;
                            }
                        }
                    }
                }
                if (bFoundAsset)
                {
                    av.AssetAddresses.Load();
                    string sgrdAsset = GetDecoratedName("Grid1");
                    RefreshCurrentGrid(sgrdAsset);
                }
                if (bFoundParcel)
                {
                    av.AddressParcelLinks.Load();
                    string sgrdParcel = GetDecoratedName("grdParcelLink");
                    RefreshCurrentGrid(sgrdParcel);
                }
            }
            return res;
        }
		#region Position Rules
		
		public Result OnAddPosition()
		{
			// Opens the position popup with only the address key, while OnEditPosition passes the
			// asset location key before it; both close into OnPositionPopupAppletClosed.
			Result res = Result.Success;
			IAddress piAddress = (IAddress)CompList.GetByID(_AddressCompListID);
			if(piAddress!=null)
			{
				res = CallChildApplet("Welririx.Property.AddressPositionPopupApplet", 
					new EventDelegate(OnPositionPopupAppletClosed), new object[] { piAddress.AddressKey} );
			}
			else
			{
				res = SetValidationMessage(GetDecoratedName("gdPositions"), "Address is not valid.");
			}
			return res;
		}
		public Result OnPositionPopupAppletClosed(params object[] obj)
		{
			// Reloads asset locations and refreshes the positions grid only when that grid is on
			// the page.
			Result  res = Result.Success;

			IAddress piAddress = (IAddress)CompList.GetByID(_AddressCompListID);
			if(piAddress!=null)
			{
				GridState gsState = (GridState)GetControlValueContaining("gdPositions");
				if( gsState != null  )
				{
					res += LoadAssetLocations(piAddress.AddressKey);
					if( res.IsSuccess )
					{
						gsState.Refresh();
					}
				}
			}

			return res;
		}
		/// <summary>
		/// Edits the position grid record selected.
		/// </summary>
		/// <param name="key">The key - AssetLocation.AssetLocationKey</param>
		/// <returns></returns>
		public Result OnEditPosition(object key)
		{
			Result res = Result.Success;
			
			IAddress piAddress = (IAddress)CompList.GetByID(_AddressCompListID);
			if(piAddress!=null)
			{
				res = CallChildApplet("Welririx.Property.AddressPositionPopupApplet", 
					new EventDelegate(OnPositionPopupAppletClosed), new object[] {key, piAddress.AddressKey} );
			}
			else
			{
				res = SetValidationMessage(GetDecoratedName("gdPositions"), "Address is not valid.");
			}
			return res;
		}
		#endregion Position Rules
		
		protected override Result UpdateGridRows(GridState gs)
		{
			// Grids whose ID contains gdAddressAccountFields are saved by OnEditAccountFields;
			// every other grid is passed to the base class.
			Result res = Result.Success;

			// The account fields grid is updated here, all others by the base class
			if(gs.ID.Contains(m_ADDRESSACCOUNTFIELDSGrid))
			{
				res += OnEditAccountFields(gs);
			}
			else
				res += base.UpdateGridRows(gs);
			return res;
		}

		#region Account Fields
		public Result OnEditAccountFields(GridState gridState)
		{
			// Validates the first updated row's owner and tenant limits, then copies its billing
			// cycle, area, class, group, subgroup and limits onto every account fields record,
			// saving each, and refreshes the grid.
			Result res = Result.Success;
			if(gridState.UpdatedRows.Count>0)
			{
				IAddressAccountFieldsCollection piaafc = CompList.GetByID(m_ADDRESSACCOUNTFIELDS) as IAddressAccountFieldsCollection;
				// Assuming  there will be only 1 row
				GridState.GridRow grAddressAccountFileds = gridState.UpdatedRows[0];
				int iMaxActiveOwners = Converter.CastToInt(grAddressAccountFileds.Cells["gcMaxActiveOwners"].Value);
				int iMaxActiveTenants = Converter.CastToInt(grAddressAccountFileds.Cells["gcMaxActiveTenants"].Value);

				res += ValidateAccountFields(grAddressAccountFileds);
				// Only the INVALIDData code stops the save, and its message is placed on the
				// gcMaxActiveOwners cell for both the owner and the tenant limit.
				if(res.Code == (int)AppletErrorCode.INVALIDData)
				{
					res += Page.AddCommand(new CmdSetValidationMsg(GetDecoratedName(m_ADDRESSACCOUNTFIELDSGrid) + "!gcMaxActiveOwners", res.Description));
					return res;
				}
				else
				{
					foreach(IAddressAccountFields piaaf in piaafc)
					{
						piaaf.BillingCycle.Code = Converter.CastToString(grAddressAccountFileds.Cells["gcBillingCycle"].Value);
						piaaf.Area.Code = Converter.CastToString(grAddressAccountFileds.Cells["gcArea"].Value);
						piaaf.AccountClass.Code = Converter.CastToString(grAddressAccountFileds.Cells["gcAccountClass"].Value);
						piaaf.AccountGroup.Code = Converter.CastToString(grAddressAccountFileds.Cells["gcAccountGroup"].Value);
						piaaf.AccountSubgroup.Code = Converter.CastToString(grAddressAccountFileds.Cells["gcAccountSubgroup"].Value);
						piaaf.MaxActiveOwners = iMaxActiveOwners;
						piaaf.MaxActiveTenants = iMaxActiveTenants;
						res += piaaf.Update();
					}

					res += gridState.AcceptEdits();
					res += gridState.Refresh();
				}
			}
			return res;
		}

		/// <summary>
		/// Validations for setting # of accounts.
		/// </summary>
		/// <param name="grAddressAccountFileds"></param>
		public Result ValidateAccountFields(GridState.GridRow grAddressAccountFileds)
		{
			// Both limits must be at most 9999 and at least the number of active owner or tenant
			// accounts on the address, with a floor of 1.
			Result res = Result.Success;
			int iMaxActiveOwners = Converter.CastToInt(grAddressAccountFileds.Cells["gcMaxActiveOwners"].Value);
			int iMaxActiveTenants = Converter.CastToInt(grAddressAccountFileds.Cells["gcMaxActiveTenants"].Value);
				
			// Check for the active owners and tenants on address
			IAddress piAddress = CompList.GetById<IAddress>(_AddressCompListID);
			IAccountCollection piAcctColl = ServerApplication.NewComponent<IAccountCollection>();

			res += piAcctColl.LoadAccountOnAddress(piAddress.AddressKey, AccountStatus.EffectiveManual, "OWNER");
			// count should always be > 1
			int iActiveOwners = piAcctColl.GetTotalCount();
			// A count of 0 is raised to 1, so the smallest allowed limit is 1; with 3 active
			// owners a max of 2 fails and a max of 3 passes.
			iActiveOwners = iActiveOwners > 0 ? iActiveOwners : 1;

			res += piAcctColl.LoadAccountOnAddress(piAddress.AddressKey, AccountStatus.EffectiveManual, "TENANT");
			// count should always be > 1
			int iActiveTenant = piAcctColl.GetTotalCount();
			iActiveTenant = iActiveTenant > 0 ? iActiveTenant : 1;

			if(res.IsSuccess)
			{
				// Owners are checked first, so when both limits fail only the owner message is
				// returned.
				if(iMaxActiveOwners > 9999 || iMaxActiveOwners < iActiveOwners)
				{
					res = new Result((int)AppletErrorCode.INVALIDData, ResultSeverity.Error, 
						LoadLocalString("INVALIDMaxOwnerAccount", new string[]{iActiveOwners.ToString(), "9999"}));
				}
				else if (iMaxActiveTenants > 9999 ||  iMaxActiveTenants < iActiveTenant)
				{
					res = new Result((int)AppletErrorCode.INVALIDData, ResultSeverity.Error, 
						LoadLocalString("INVALIDMaxTenantAccount",  new string[]{iActiveTenant.ToString(), "9999"}));
				}
			}
			return res;
		}

		#endregion Account Fields

		#region Address Services
		public Result OnAddServices()
		{
			// Opens the manage-services applet with key 0 and the address key, only for an address
			// key above 1; its close rebuilds the services grid.
			Result res = Result.Success;
			
			IAddress piaddr = CompList.GetByID(_AddressCompListID) as IAddress;

			if(piaddr != null)
			{
				if(piaddr.AddressKey > 1)
				{
					res = CallChildApplet(m_MANAGEADDRESSSERVICEAPPLETMoniker, 
						new EventDelegate(OnManageAddressServiceAppletClosed), new object[]{0, piaddr.AddressKey});
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
					"Address component is null in OnManageAddressServiceAppletClosed().");
			}
			return res;
		}

		public Result OnManageAddressServiceAppletClosed(params object[] obj)
		{
			// Reloads the address and rebuilds the services grid data; users without access 29262
			// lose add and delete on the grid.
			Result  res = Result.Success;

			// get the null or controls based on the address type
			IAddress piaddr = CompList.GetByID(_AddressCompListID) as IAddress;

			if(piaddr != null)
			{
				// Get the control gdServices and Refresh the grid
				GridState piGridState = GetControlValueContaining(m_SERVICESGrid) as GridState;
				if( piGridState != null )
				{
					// load and set the addressKey, so when the grid
					// is loaded it will get the correct AddressServices.
					res += piaddr.LoadByKey();
					if(res.IsSuccess)
					{
						// Disable Add or Delete option on grid, if the current
						// account does not have the right to do so.
						if (!CurrentUser.HasAccess(29262))
						{
							piGridState.CanAdd = false;
							piGridState.CanDelete = false;
						}
						DataTable objTable = null;

						res += LoadServices(piaddr.AddressKey, out objTable);
						if(res.IsSuccess)
						{
							res += piGridState.AddData(objTable);
						}
					}
					else
					{
						res += new Result(this, (int)AppletErrorCode.FAILEDload, ResultSeverity.Error, 
							"Unable to load Address component in OnManageAddressServiceAppletClosed().");
					}
				}
				else
				{
					res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
						"GridState gdServices is null in OnManageAddressServiceAppletClosed().");
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
					                "Address component is null in OnManageAddressServiceAppletClosed().");
			}
			return res;
		}
		public Result OnEditServices(object key)
		{
			// Passes the selected service key converted to int along with the address key, and
			// only while the services grid is on the page.
			Result  res = Result.Success;

			IAddress piaddr = CompList.GetByID(_AddressCompListID) as IAddress;
			if(piaddr != null)
			{
				GridState gdState = GetControlValueContaining(m_SERVICESGrid) as GridState;
				if (gdState != null)
				{
					res = CallChildApplet(m_MANAGEADDRESSSERVICEAPPLETMoniker, 
						new EventDelegate(OnManageAddressServiceAppletClosed), 
						new object[]{Convert.ToInt32(key), piaddr.AddressKey});
				}
				else
				{
					res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
						"GridState component is null in OnManageAddressServiceAppletClosed().");
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
					"Address component is null in OnManageAddressServiceAppletClosed().");
			}
			return res;
		}

		public Result OnDeleteAddressService(object key)
		{
			// Stores the first deleted service key in state, then loads its active or initiated
			// account services: with any, the confirmation page opens as a modal window; with
			// none, a Yes/No box asks whether to remove the service.
			Result  res = Result.Success;

			GridState gsState = GetControlValueContaining(m_SERVICESGrid) as GridState;
			if(gsState != null)
			{
				if(gsState.DeletedKeys.Count>0)
				{
					// Save the key so it can be used in the modal window
					this.SaveStateValue(m_SVAddressService, gsState.DeletedKeys[0]);

					IAccountServiceCollection piAcctSvc = CompList.GetByID(m_ACCOUNTSERVICES) as IAccountServiceCollection;
					if( piAcctSvc != null )
					{
						// Load the activeOrInitiatedAccountservices
						res += piAcctSvc.LoadActiveOrInitiatedAccountServices(Converter.CastToInt(gsState.DeletedKeys[0]));

						if(res.IsSuccess)
						{
							string strWindowTitle = NullDefault.StringDefault;

							res += ServerApplication.Strings.LoadLocalString(ref strWindowTitle, this, 
								m_REMOVEADDRESSSERVICEWINDOWtitle);
					
							if(res.IsSuccess)
							{
								if(piAcctSvc.Count>0)
								{
									// Goes to confirmation page based on the number of Account Services
									this.SaveStateValue(m_SVPAGEType, m_CONFIRMATIONPageUrl);
									// The page type saved just before makes InitialLoad render the
									// confirmation label in that window instead of setting up the
									// viewer.
									res +=	OpenModalWindow(PagePath + "/AddrTabServicesAccounts.aspx",
										m_CONFIRMWidth, 
										m_CONFIRMHeight, strWindowTitle);
								}
								else
								{
									// Display a message to the user telling no active/initiated account services
									// exits
									string strMessage = NullDefault.StringDefault;
									res+= ServerApplication.Strings.LoadLocalString(ref strMessage, this, m_MSGREMOVEADDRESSSERVICE);

									// Now display
									if(res.IsSuccess && strMessage != null && strMessage.Length > NullDefault.IntDefault)
									{
										// A 600 by 200 box with No as the default button;
										// OnConfirmDeleteAddressService handles the answer.
										res += OpenMessageBox(strMessage, CmdShowMessageBox.MessageBoxType.YesNo, 
											strWindowTitle, "", 600, 200, true, 
											new EventDelegate(this.OnConfirmDeleteAddressService), 
											CmdShowMessageBox.MessageBoxButton.No);
									}
								}
							}
						}
						else
						{
							res += new Result(this, (int)AppletErrorCode.FAILEDload, ResultSeverity.Error,
								"Unable to load AccountServiceCollection object is null in OnDeleteAddressService().");						
						}
					}
					else
					{
						res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
							"AccountServiceCollection object is null in OnDeleteAddressService().");
					}
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
					"GridState object gsServices is null in OnDeleteServices().");
			}
			return res;
		}

		/// <summary>
		/// Click on cancelButton of basic workflow action page.
		/// </summary>
		/// <returns></returns>
		public Result OnClickCancelConfirmation()
		{
			Result res = Result.Success;

			// Closes the modal view naming OnManageAddressServiceAppletClosed as the follow-up
			// that rebuilds the services grid.
			res += CloseModalView("OnManageAddressServiceAppletClosed", null);
			if(!res.IsSuccess)
			{
				res += new Result(this, (int)AppletErrorCode.FAILEDGeneric, ResultSeverity.Error,
					"Error refreshing Address Services grid in OnClickCancelConfirmation().");
			}
			return res;
		}
		/// <summary>
		/// Clicks on Confirm button in confirmation page
		/// </summary>
		/// <returns></returns>
		public Result OnConfirmRemoveServices()
		{
			// Stops the account services of the stored service key; with no stored key nothing is
			// stopped, and the modal view closes whenever res is successful.
			Result  res = Result.Success;

			IAccountServiceCollection piAcctSvc = CompList.GetByID(m_ACCOUNTSERVICES) as IAccountServiceCollection;
			if(piAcctSvc != null)
			{
				int iDeleteKey = NullDefault.IntDefault;
				if(this.GetStateValue(m_SVAddressService) != null)
				{
					iDeleteKey = Converter.CastToInt(this.GetStateValue(m_SVAddressService));
					res += piAcctSvc.StopAccountServices(iDeleteKey);
				}

				if(!res.IsSuccess)
				{
					res += new Result(this, (int)AppletErrorCode.FAILEDGeneric, ResultSeverity.Error,
						"Error removing/stopping AccountService in OnConfirmRemoveAddressService().");
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error,
					"AccountServiceCollection is null in OnConfirmRemoveAddressService().");
			}
			if(res.IsSuccess)
			{
				res += CloseModalView("OnManageAddressServiceAppletClosed", null);
			}
			return res;
		}
		
		/// <summary>
		/// Handles the answer of the remove address service message box.
		/// </summary>
		/// <param name="objYesNo"></param>
		/// <returns></returns>
		public Result OnConfirmDeleteAddressService(params object[] objYesNo)
		{
			// A Yes answer deletes the stored address service and rebuilds the grid when that
			// succeeds; any other answer only rebuilds the grid.
			Result res = Result.Success;

			if((objYesNo.Length>0) && Converter.CastToString(objYesNo[0]).Equals("Yes"))
			{
				// Delete AddressService
				res+= DeleteAcctService();
				// Refresh the Address Services
				if(res.IsSuccess )
				{
					res+= OnManageAddressServiceAppletClosed(null);
				}
			}
			else
			{
				// cancel button
				res += OnManageAddressServiceAppletClosed(null);
			}
			return res;
		}

		/// <summary>
		/// Removes the address service saved in the state value.
		/// </summary>
		/// <returns></returns>
		private Result DeleteAcctService()
		{
			// Loads the account services of the stored address service: if any remain the service
			// is only stamped with the current time as removed, if none the service itself is
			// removed; with no stored key nothing happens and success is returned.
			Result res = Result.Success;
			
			IAccountServiceCollection piColl = NewComponent(m_ACCOUNTSERVICESMoniker, CurrentUser) as IAccountServiceCollection;
			if(piColl != null)
			{
				if(this.GetStateValue(m_SVAddressService) != null)
				{
					// Now the AddressService is empty if the AccountService Collection is empty
					res += piColl.LoadAccountServices(Converter.CastToInt(this.GetStateValue(m_SVAddressService)));
					if(res.IsSuccess)
					{
						IAddressService piAddressService = NewComponent(m_ADDRESSSERVICEMoniker, CurrentUser) as IAddressService;
						if(piAddressService != null)
						{
							piAddressService.AddressServiceKey = Converter.CastToInt(this.GetStateValue(m_SVAddressService));
							res += piAddressService.Load();
							if(res.IsSuccess)
							{
								if(piColl.Count > 0)
								{
									piAddressService.RemovedDateTime = DateTime.Now;
									//not required from desktop since it just updates the date, but for consistency
									res += piAddressService.Update();
								}
								else
								{
									res += piAddressService.RemoveAddressService();
								}
							}
							else
							{
								res += new Result(this, (int)AppletErrorCode.FAILEDload, ResultSeverity.Error,
									"Unable to load AddressService object in DeleteAcctService().");						
							}
						}
						else
						{
							res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error,
								"AddressService component is null in DeleteAcctService().");
						}
					}
					else
					{
						res += new Result(this, (int)AppletErrorCode.FAILEDload, ResultSeverity.Error,
							"Unable to load AccountService object in DeleteAcctService().");						
					}
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error,
					"AccountServiceCollection component is null in DeleteAcctService().");
			}
			return res;
		}
		#endregion Address Services

		#region Control Visibility
		
		/// <summary>
		/// Sets the visibility of the editboxes in the Lot component and 
		/// sets the control values by address type.
		/// </summary>
		/// <returns></returns>
		private Result SetAddressControlVisiblity()
		{
			// Builds a control-to-visibility map from the address's country interface and its
			// street, block, intersection or range type, then queues one Visible command per entry
			// without halting on errors.
			Result res = Result.Success;

			// Add all the labels to a dictionary and loop through that
			// instead of multiple function calls to do the work.
			// Get the null or controls based on the address type
			IAddress piaddr = (IAddress)CompList.GetByID(_AddressCompListID);
			AddressType piaddrType = AddressType.Unknown;
			// An address that is not an ITypedAddress changes no control and returns success.
			if(piaddr is ITypedAddress)
			{
				// Populate the controls based on the type of Address only if
				// the address type is valid.

				piaddrType = ((ITypedAddress)piaddr).Type;

                Dictionary<string, bool> controls = new Dictionary<string, bool>();

                // US and CA share the unprefixed boxes; a range address shows the low and high
                // number boxes and the sub designation and hides the compass direction.
                if (piaddr is IUSAddress || piaddr is ICAAddress)
                {
                    switch (piaddrType)
                    {
                        case AddressType.Street:       // A
                            controls.Add(CTRL_EB_STNUM, true);
                            controls.Add(CTRL_EB_STNUMHI, false);
                            controls.Add(CTRL_EB_COMPDIR, false);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            break;

                        case AddressType.Block:           // B
                            controls.Add(CTRL_EB_STNUM, true);
                            controls.Add(CTRL_EB_STNUMHI, false);
                            controls.Add(CTRL_EB_COMPDIR, false);
                            controls.Add(CTRL_EB_SUBDESGN, false);
                            break;

                        case AddressType.Intersection:    // I
                            controls.Add(CTRL_EB_STNUM, false);
                            controls.Add(CTRL_EB_STNUMHI, false);
                            controls.Add(CTRL_EB_COMPDIR, true);
                            controls.Add(CTRL_EB_SUBDESGN, false);
                            break;

                        case AddressType.Range:           // R
                            controls.Add(CTRL_EB_STNUM, true);
                            controls.Add(CTRL_EB_STNUMHI, true);
                            controls.Add(CTRL_EB_COMPDIR, false);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            break;
                    }
                }
                
                else if (piaddr is IAUAddress)
                {
                    switch (piaddrType)
                    {
                        case AddressType.Street:       // A
                            controls.Add(CTRL_EB_STNUM2, true);
                            controls.Add(CTRL_EB_FLATNUM, true);
                            controls.Add(CTRL_LBL_SLASH, false);
                            controls.Add(CTRL_EB_STTO, false);
                            controls.Add(CTRL_EB_STNUMHI2, false);
                            controls.Add(CTRL_EB_COMPDIR2, false);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            break;

                        case AddressType.Block:           // B
                            controls.Add(CTRL_EB_STNUM2, true);
                            controls.Add(CTRL_EB_FLATNUM, false);
                            controls.Add(CTRL_LBL_SLASH, false);
                            controls.Add(CTRL_EB_STTO, false);
                            controls.Add(CTRL_EB_STNUMHI2, false);
                            controls.Add(CTRL_EB_COMPDIR2, false);
                            controls.Add(CTRL_EB_SUBDESGN, false);
                            break;

                        case AddressType.Intersection:    // I
                            controls.Add(CTRL_EB_STNUM2, false);
                            controls.Add(CTRL_EB_FLATNUM, false);
                            controls.Add(CTRL_LBL_SLASH, false);
                            controls.Add(CTRL_EB_STTO, false);
                            controls.Add(CTRL_EB_STNUMHI2, false);
                            controls.Add(CTRL_EB_COMPDIR2, true);
                            controls.Add(CTRL_EB_SUBDESGN, false);
                            break;

                        case AddressType.Range:           // R
                            controls.Add(CTRL_EB_STNUM2, true);
                            controls.Add(CTRL_EB_FLATNUM, true);
                            controls.Add(CTRL_LBL_SLASH, false);
                            controls.Add(CTRL_EB_STNUMHI2, true);
                            controls.Add(CTRL_EB_COMPDIR2, false);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            controls.Add(CTRL_EB_STTO, true);
                            break;
                    }
                }

                else if (piaddr is INZAddress)
                {
                    switch (piaddrType)
                    {
                        case AddressType.Street:       // A
                            controls.Add(CTRL_EB_STNUM2, true);
                            controls.Add(CTRL_EB_FLATNUM, true);
                            controls.Add(CTRL_LBL_TO, false);
                            controls.Add(CTRL_EB_STNUMHI2, false);
                            controls.Add(CTRL_EB_COMPDIR2, false);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            break;

                        case AddressType.Block:           // B
                            controls.Add(CTRL_EB_STNUM2, true);
                            controls.Add(CTRL_EB_FLATNUM, false);
                            controls.Add(CTRL_LBL_TO, false);
                            controls.Add(CTRL_EB_STNUMHI2, false);
                            controls.Add(CTRL_EB_COMPDIR2, false);
                            controls.Add(CTRL_EB_SUBDESGN, false);
                            break;

                        case AddressType.Intersection:    // I
                            controls.Add(CTRL_EB_STNUM2, false);
                            controls.Add(CTRL_EB_FLATNUM, false);
                            controls.Add(CTRL_LBL_TO, false);
                            controls.Add(CTRL_EB_STNUMHI2, false);
                            controls.Add(CTRL_EB_COMPDIR2, true);
                            controls.Add(CTRL_EB_SUBDESGN, false);
                            break;

                        case AddressType.Range:           // R
                            controls.Add(CTRL_EB_STNUM2, true);
                            controls.Add(CTRL_EB_FLATNUM, true);
                            controls.Add(CTRL_LBL_TO, true);
                            controls.Add(CTRL_EB_STNUMHI2, true);
                            controls.Add(CTRL_EB_COMPDIR2, false);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            break;
                    }
                }

                else if (piaddr is IGBAddress)
                {
                    switch (piaddrType)
                    {
                        case AddressType.Street:       // A
                            controls.Add(CTRL_EB_STNUM2, true);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            break;

                        case AddressType.Block:           // B
                            controls.Add(CTRL_EB_STNUM2, true);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            break;

                        case AddressType.Intersection:    // I
                            controls.Add(CTRL_EB_STNUM2, false);
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            break;

                        case AddressType.Range:           // R
                            controls.Add(CTRL_EB_SUBDESGN, true);
                            controls.Add(CTRL_EB_STNUM2, true);
                            break;
                    }
                }

				// Other country interfaces and types with no case leave the map empty, so no
				// commands are queued.
				res = SetControlVisiblity(controls, false);
			}
			return res;
		}

		/// <summary>
		/// Sets the Tip and TextValue for the StNum Label
		/// </summary>
		/// <param name="address">The base Address object - Obtain this in order to
		/// get the type of address and set the street & block number label</param>
		/// <returns></returns>
		private Result LoadStreetBlockEditBoxTip(IAddress address)
		{
			// Sets the label tip and text of the number box by address type: street and range get
			// the house number tip with the street number text, block gets the block number pair,
			// other types are left alone.
			Result res = Result.Success;
			AddressType addrType = AddressType.Unknown;
			string ctrl = string.Empty;

			if (address != null && address is ITypedAddress)
			{
				addrType = ((ITypedAddress)address).Type;

				// Set the control to StNum
				if (res.IsSuccess)
				{
                    if (address is IUSAddress || address is ICAAddress)
                    {
                        ctrl = CTRL_EB_STNUM;
                    }
                    else
                    {
                        ctrl = CTRL_EB_STNUM2;
                    }
				}

				switch (addrType)
				{
					case AddressType.Street:
					case AddressType.Range:		
						res = SetControlAttribute(ctrl, CTRL_ATTRIBUTE_LBLTIP, LCLSTRING_HOUSENUMTIP);
						if(!res.IsSuccess)
							break;

						res = SetControlAttribute(ctrl, CTRL_ATTRIBUTE_LBLTXTVAL, LCLSTRING_STNUM);
						break;

					case AddressType.Block:
						res = SetControlAttribute(ctrl, CTRL_ATTRIBUTE_LBLTIP, LCLSTRING_BLKNUMTIP);
						if(!res.IsSuccess)
							break;

						SetControlAttribute(ctrl, CTRL_ATTRIBUTE_LBLTXTVAL, LCLSTRING_BLKNUM);
						break;
				}
			}

			return res;
		}

		/// <summary>
		/// Sets the control visibility by Dictionary
		/// </summary>
		/// <param name="controls">The controls and their intended visibility</param>
		/// <param name="haltOnError">Should Set Control Visibility halt on error</param>
		/// <returns></returns>
		private Result SetControlVisiblity(Dictionary<string, bool> controls, bool haltOnError)
		{
			// With haltOnError false every entry is sent and failures accumulate in res; with true
			// the loop stops at the first failed command.
			Result res = Result.Success;

			if (controls != null)
			{
				foreach (string c in controls.Keys)
				{
					res += SetControlAttribute(c, CTRL_ATTRIBUTE_VISIBLE, controls[c]);

					if (haltOnError && !res.IsSuccess)
						break;
				}
			}

			return res;
		}

		/// <summary>
		/// Sets the control attribute
		/// </summary>
		/// <param name="controlName">The control Name</param>
		/// <param name="attribute">The attribute key</param>
		/// <param name="value">The attribute value</param>
		/// <returns></returns>
		private Result SetControlAttribute(string controlName, string attribute, Object value)
		{
			// Each attribute change is queued as a page command rather than applied to a server
			// control directly.
			return Page.AddCommand(new CmdSetControlAttribute(controlName, attribute, value));
		}

		/// <summary>
		/// Hides or shows the matching controls.
		/// </summary>
		private void ShowOrRemoveControlsByType()
		{
			// A failed result is thrown as ResultException, so callers such as InitialLoad and the
			// navigation handlers see visibility errors as exceptions.
			Result res = SetAddressControlVisiblity();

			if (!res.IsSuccess)
				throw new ResultException(res);
        }
		#endregion Control Visibility

		#region Confirmation Page
		/// <summary>
		/// Renders the message pertaining to a page on the label.  The string used
		/// is selected by user on the main viewer page.
		/// </summary>
		/// <returns>A Result Object - Status of the function call.</returns>
		private Result RenderConfirmationPageDetails()
		{
			// Puts the localized removal message into lblMessage; an empty message leaves the
			// label unchanged and a missing label is reported as NOTFOUNDControl.
			Result res = Result.Success;

			Label lblMessage = FindControl(m_MESSAGELabel) as Label;
			// Retrieve the message string from the resource file
			string strMessageString = NullDefault.StringDefault;
			res+= ServerApplication.Strings.LoadLocalString(ref strMessageString, this, m_MSGLABELREMOVEADDRESSSERVICE);
			if(res.IsSuccess)
			{
				if(strMessageString != null && strMessageString.Length > NullDefault.IntDefault)
				{
					if(lblMessage != null)
					{
						lblMessage.Text = strMessageString;
					}
					else
					{
						res += new Result(this, (int)AppletErrorCode.NOTFOUNDControl, ResultSeverity.Error, 
							"Label " + m_MESSAGELabel + " not found in RenderConfirmationPageDetails().");
					}
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.FAILEDload, ResultSeverity.Error, 
					"Unable to load message string in RenderConfirmationPageDetails().");
			}
			return res;
		}
		#endregion Confirmation Page

		#region Grids
		/// <summary>
		/// Loads the services data table and binds the grid at tab swap
		/// </summary>
		/// <returns>Result</returns>
		private Result LoadServices(int p_iAddressKey, out DataTable p_dtServices)
		{
			// Always hands back a new DataTable with the service columns, filled with one row per
			// address service of the given address when the load succeeds.
			Result res = Result.Success;

			// First create the Data table object and pass it as reference
			p_dtServices = new DataTable();
			
			// Create a DataTable object of string object type and create the columns
			res += CreateAddressServicesDataTable(ref p_dtServices);
			if(res.IsSuccess)
			{
				IAddressServiceCollection piAddressService = CompList.GetByID(m_ADDRESSSERVICES) as IAddressServiceCollection;
				if(piAddressService != null)
				{
					piAddressService.Address = p_iAddressKey;
					res += piAddressService.LoadAddressServices();
					if(res.IsSuccess)
					{
						string strAvailability = NullDefault.StringDefault;
						string strAssetType = NullDefault.StringDefault;
						// Row values follow the column order of CreateAddressServicesDataTable:
						// key, service, district, class, type, availability, asset type, class 1,
						// class 2 and move-in instructions.
						foreach(IAddressService tSvcs in piAddressService)
						{
							// Availability is kept only when it reads Optional or Required; any
							// other value becomes NullDefault.StringDefault.
							if(Converter.CastToString(tSvcs.ServiceOptions.Availability).Equals("Optional")
								|| Converter.CastToString(tSvcs.ServiceOptions.Availability).Equals("Required"))
							{
								strAvailability = Converter.CastToString(tSvcs.ServiceOptions.Availability);
							}
							else
							{
								strAvailability = NullDefault.StringDefault;
							}

							// The asset type is kept for the four listed meter or container types
							// or an empty value; any other value becomes
							// NullDefault.StringDefault.
							if(Converter.CastToString(tSvcs.ServiceOptions.AssetType).Equals("WaterMeter")
								|| Converter.CastToString(tSvcs.ServiceOptions.AssetType).Equals("SewerMeter")
								|| Converter.CastToString(tSvcs.ServiceOptions.AssetType).Equals("StormMeter")
								|| Converter.CastToString(tSvcs.ServiceOptions.AssetType).Equals("WasteContainer")
								|| Converter.CastToString(tSvcs.ServiceOptions.AssetType).Equals(""))
							{
								strAssetType = Converter.CastToString(tSvcs.ServiceOptions.AssetType);
							}
							else
							{
								strAssetType = NullDefault.StringDefault;
							}

							// Add the value to the detail column
							p_dtServices.Rows.Add(new Object[]{
								tSvcs.AddressServiceKey, tSvcs.ServiceOptions.ServiceDefinition.Service,
								tSvcs.ServiceOptions.ServiceDistrict.Code, tSvcs.ServiceOptions.Class.Code,
								tSvcs.ServiceOptions.ServiceType, strAvailability, strAssetType, 
								tSvcs.ServiceClass1.Code, tSvcs.ServiceClass2.Code, tSvcs.MoveInInstructions});
						}
					}
					else
					{
						res += new Result(this, (int)AppletErrorCode.FAILEDload, ResultSeverity.Error,
							"Unable to load AddressServiceCollection object in LoadServices().");						
					}
				}
				else
				{
					res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error,
						"Null object AddressServiceCollection in CompList in LoadServices().");
				}
			}
			return res;
		}

		#region No Currenct Source Tab pages

		#region Create Message
		/// <summary>
		/// Create a message that displays dynamically based on the failed validation.
		/// </summary>
		/// <param name="p_sTabName">TabPageName to be given to the Filltab</param>
		/// <returns></returns>
		private Result CreateAddressServicesMessage(string p_sTabName)
		{
			// Fills the tab with the service field control, empties the address service
			// collection, clears the group title and adds a label holding the localized prompt.
			Result res = Result.Success;

			// Fill the empty tab with the user controls
			res += FillTab("tabViewer", p_sTabName, PagePath+"/AddressServiceField.ascx");
			if(res.IsSuccess)
			{
				// Make sure there are no AddressServices in the collection.
				IAddressServiceCollection piasc = CompList.GetByID(m_ADDRESSSERVICES) as IAddressServiceCollection;
				if(piasc != null)
				{
					res += piasc.Clear();
				}
				else
				{
					res += new Result(this, (int)AppletErrorCode.NULLComponent, ResultSeverity.Error, 
						"Null object AddressServiceCollection in CompList in CreateAddressServicesMessage().");
				}

				if(res.IsSuccess)
				{
					// Get Groupbox object which holds all the controls.
					GroupArea gb = FindControl("gaServiceField") as GroupArea;
					if (gb != null)
					{
						// Set the Group Box title to Blank or ""
						gb.Title = NullDefault.StringDefault;

						// The label is added under the group area once DynamicGUI has made it the
						// default parent.
						DynamicGUI dg = new DynamicGUI((Control)gb);

						// Set as Default Parent
						dg.SetToDefaultParent();

						// Retrieve the message string from the resource file
						string strMessageString = NullDefault.StringDefault;
						res+= ServerApplication.Strings.LoadLocalString(ref strMessageString, this, m_CreateAddressServices);

						if(res.IsSuccess)
						{
							dg.AddLabel("lblCreateAddressServicess", strMessageString);
						}
						else
						{
							res += new Result(this, (int)AppletErrorCode.FAILEDGeneric, ResultSeverity.Error, 
								"Unable to read resource file in CreateAddressServicesMessage().");
						}
					}
					else
					{
						res += new Result(this, (int)AppletErrorCode.NOTFOUNDControl, ResultSeverity.Error, 
							"Unable to find GroupArea control gaServiceField in CreateAddressServicesMessage().");
					}
				}
			}
			return res;
		}
		#endregion

		#region Duplicate Services exists.
		/// <summary>
		/// Change Event handler - Sets the Address.AllowDuplicateServices
		/// </summary>
		/// <returns></returns>
		public Result OnDuplicateServiceChange()
		{
			// When the duplicate-services checkbox held false and duplicates already exist, the
			// address is set to allow duplicates, the box is forced checked and a message explains
			// why.
			Result res = Result.Success;			
			
			object checkBoxValue = null;
			// Get the checkbox value
			checkBoxValue = GetControlValueContaining(VContext.SourceID);

			if (checkBoxValue != null)
			{
				// only if the status turns from false to true
				bool previousValue = (bool)checkBoxValue;
				// Only a false value leads to the duplicate check; a true value changes nothing.
				if (!previousValue)
				{
					// duplicate services already exist - validate and apply change
					Result rTmp = Result.Success;
					rTmp += ValidateDuplicateServiceExists();
					// The check runs in its own Result so a detected duplicate code is not merged
					// into the returned result.
					if (rTmp.Code == AddressService.DuplicateServicesExist)
					{
						string strMessage = NullDefault.StringDefault;
						res+= ServerApplication.Strings.LoadLocalString(ref strMessage, this, m_DUPLICATESERVICEEXISTS);

						IAddress addr = (IAddress)CompList.GetByID(_AddressCompListID);
						addr.AllowDuplicateServices = true;

						res += SetControlAttribute(VContext.SourceID, "checked", true);
						res += OpenMessageBox(strMessage, CmdShowMessageBox.MessageBoxType.OK);
					}
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.FAILEDOperation, ResultSeverity.Error, 
					"Unable to get check box value in OnDuplicateServiceChange().");
			}

			return res;
		}

		/// <summary>
		/// Verifies if duplicate services already exist.
		/// </summary>
		/// <returns></returns>
		private Result ValidateDuplicateServiceExists()
        {
            // Asks a new address service component whether duplicate services exist for the
            // address key, with 1 as the second argument.
            Result res = Result.Success;

            IAddress addr = (IAddress)CompList.GetByID(_AddressCompListID);
            IAddressService piAddressService = ServerApplication.NewComponent<IAddressService>();

            // Test for Duplicate Services
            res += piAddressService.ValidateDuplicateServiceExists(addr.AddressKey, 1);

            return res;
        }
		#endregion

		#region Create Empty Addresses Datatable for Account Services grid
		/// <summary>
		/// Create a data table of strings (object type) and add columns
		/// </summary>
		/// <param name="p_dtServices">DataTable object for returning to LoadServices method</param>
		/// <returns></returns>
		private Result CreateAddressServicesDataTable(ref DataTable p_dtServices)
		{
			// Adds the ten service columns, the key typed int and the rest string; any exception,
			// such as a column name already present, is returned as FAILEDOperation.
			Result res = Result.Success;

			try
			{
				// Create columns - add manually to create a datatable that looks 
				// similar to the explorer grid
				p_dtServices.Columns.Add(new DataColumn("gcAddressServiceKey", typeof(int)));
				p_dtServices.Columns.Add(new DataColumn("gcService", typeof(string)));
				p_dtServices.Columns.Add(new DataColumn("gcDistrict", typeof(string)));
				p_dtServices.Columns.Add(new DataColumn("gcAcctClass", typeof(string)));
				p_dtServices.Columns.Add(new DataColumn("gcServiceType", typeof(string)));
				p_dtServices.Columns.Add(new DataColumn("gcAvailability", typeof(string)));
				p_dtServices.Columns.Add(new DataColumn("gcAssetType", typeof(string)));
				p_dtServices.Columns.Add(new DataColumn("gcClass1", typeof(string)));
				p_dtServices.Columns.Add(new DataColumn("gcClass2", typeof(string)));
				p_dtServices.Columns.Add(new DataColumn("gcMoveInInst", typeof(string)));
			}
			catch
			{
				res += new Result(this, (int)AppletErrorCode.FAILEDOperation, ResultSeverity.Error, 
					"Unable to create DataTable Sevices in LoadServices().");						
			}
			return res;
		}

		#endregion

		private Result DisplayMessage(string p_strMessageID, string p_strControlID)
		{
			// Shows a localized message as a message box when the control ID equals
			// NullDefault.StringDefault, otherwise as a validation message on that control.
			Result res = Result.Success;

			string strMessage = NullDefault.StringDefault;
			res+= ServerApplication.Strings.LoadLocalString(ref strMessage, this, p_strMessageID);
			if(res.IsSuccess)
			{
				if(p_strControlID.Equals(NullDefault.StringDefault))
				{
					res += OpenMessageBox(strMessage, CmdShowMessageBox.MessageBoxType.OK);
				}
				else
				{
					res += Page.AddCommand(new CmdSetValidationMsg(p_strControlID, strMessage));
				}
				
				if(!res.IsSuccess)
				{
					res += new Result(this, (int)AppletErrorCode.FAILEDGeneric, ResultSeverity.Error, 
						"Display Message failed. in DisplayMessage.");
				}
			}
			else
			{
				res += new Result(this, (int)AppletErrorCode.FAILEDGeneric, ResultSeverity.Error, 
					"Unable to read resource file in DisplayMessage.");
			}
			return res;
		}
		#endregion
		#endregion Grids

    }
}
