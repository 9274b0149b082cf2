using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Billing;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Localization;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Search;

namespace Welririx.Property
{
    /// <summary>
    /// This is the Manage Address Service applet class.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The arguments that will be passed to the server to create an instance of
    /// ManageAddressServiceApplet.
    /// NOTE: The name of the arguments are not case sensitive.
    /// </para>
    /// 
    /// <list type="Table">
    /// <listheader align="left" valign="top" >
    ///		<term>
    ///		Argument Name
    ///		</term>
    ///		<term>
    ///		Type
    ///		</term>
    ///		<term>
    ///		Required
    ///		</term>
    ///		<term>
    ///		Default
    ///		</term>
    ///		<description>
    ///		Description
    ///		</description>
    /// </listheader>
    /// 
    /// <!--KEYWORD-->
    /// <item align="left" valign="top" >
    /// <term>
    ///	AddressServiceKey
    ///	</term>
    /// <term>
    ///	Integer
    ///	</term>
    /// <term>
    /// N
    /// </term>
    /// <term>
    /// The primary key for which to add a new Address Service, update or delete the existing Address Services.
    /// </term>
    /// <description>
    /// Persistent Key of the Address Service to be added, updated or deleted.
    /// </description>
    /// </item>
    /// </list>
    /// 
    /// </remarks>
    public partial class ManageAddressServiceApplet : InfoViewerApplet
    {
        #region member variables

        // moniker constants
        private const string m_ADDRESSSERVICE = "AddressService";
        private const string m_DUPADDRESSSERVICES = "DuplicateAddressServices";
        private const string m_SERVICEOPTION = "ServiceOption";
        private const string m_DUMMYADDRESSSERVICEPOSITION = "DummyAddressServicePosition";

        private const string m_ADDRESSSERVICEMoniker = "Welririx.Billing.AddressService";
        private const string m_ADDRESSSERVICESMoniker = "Welririx.Billing.AddressServiceCollection";
        private const string m_QUANTITYFIELDSMoniker = "Welririx.Billing.QuantityFieldCollection";
        private const string m_GARBAGEFIELDSMoniker = "Welririx.Billing.GarbageFieldCollection";
        private const string m_QUANTITYITEMSMoniker = "Welririx.Billing.QuantityItemCollection";
        private const string m_GARBAGEITEMSMoniker = "Welririx.Billing.GarbageItemCollection";
        private const string m_SERVICEFIELDMoniker = "Welririx.Billing.ServiceField";
        private const string m_SERVICEFIELDVALUESMoniker = "Welririx.Billing.ServiceFieldValueCollection";
        private const string m_SERVICEOPTIONSSMoniker = "Welririx.Billing.ServiceOptionsCollection";
        private const string m_ADDRESSQUANTITYFIELDMoniker = "Welririx.Billing.AddressQuantityField";
        private const string m_ADDRESSQUANTITYITEMMoniker = "Welririx.Billing.AddressQuantityItem";
        private const string m_ADDRESSGARBAGEFIELDMoniker = "Welririx.Billing.AddressGarbageField";
        private const string m_ADDRESSGARBAGEITEMMoniker = "Welririx.Billing.AddressGarbageItem";
        private const string m_ACCOUNTSMoniker = "Welririx.Billing.AccountCollection";
        private const string m_ASSETLOCATIONMoniker = "Welririx.AssetManagement.AssetLocation";
        private const string m_ADDRESSSERVICEPOSITIONMoniker = "Welririx.Billing.AddressServicePosition";
        private const string m_LOCATIONHISTORYMoniker = "Welririx.AssetManagement.LocationHistory";
        private const string m_WATERMETERMoniker = "Welririx.AssetManagement.Water.WaterMeter";
        private const string m_SEWERMETERMoniker = "Welririx.AssetManagement.Sewer.SewerMeter";
        private const string m_STORMMETERMoniker = "Welririx.AssetManagement.Storm.StormMeter";
        private const string m_WATERMETERSMoniker = "Welririx.AssetManagement.Water.MeterReadingCollection";
        private const string m_SEWERMETERSMoniker = "Welririx.AssetManagement.Sewer.MeterReadingCollection";
        private const string m_STORMMETERSMoniker = "Welririx.AssetManagement.Storm.MeterReadingCollection";
        private const string m_ROUTEADDRESSEMoniker = "Welririx.MeterManagement.Water.RouteAddresses";
        private const string m_MANAGESERVICEDEFINITIONAPPLETMoniker = "Welririx.Billing.ManageServiceDefinitionApplet";

        // page constants
        private const string m_ADDRESSSERVICEPAGE = "ManageAddressServicePage.aspx";
        private const string m_ADDRESSSERVICEBLANKPage = "/AddressServiceBlank.ascx";
        private const string m_ADDRESSSERVICEPOSITIONSPage = "AddressServicePositions.ascx";
        private const string m_ADDRESSSERVICEFIELDPage = "AddressServiceField.ascx";
        private const string m_ADDRESSQTYGARBAGESERVICEPOSFIELDSPage = "AddressQtyGarbageServicePosFields.ascx";
        private const string m_ADDRESSSERVICEPOSITIONPOPUPPage = "AddressServicePositionPopUp.aspx";
        private const string m_ADDRESSSERVICEPOSITIONSGRIDPage = "AddressServicePositionsGrid.ascx";

        private const int m_WIDTH = 790;
        private const int m_HEIGHT = 525;
        private const int m_MANAGESERVICEWINDOWWIDTH = 600;
        private const int m_MANAGESERVICEWINDOWHEIGHT = 200;

        // Message constants
        private const string m_ADDRESSSERVICEWINDOWtitle = "AddressServiceTitle";
        private const string m_INVALIDSERVICEFIELDVALUE = "InvalidServiceFieldValue";
        private const string m_SERVICEALREADYEXISTS = "ServiceAlreadyExists";
        private const string m_SERVICEDEFNOTFOUND = "ServiceDefNotFound";
        private const string m_INVALIDRANGEVALUE = "InvalidRangeValue";
        private const string m_VALUEOUTOFRANGE = "ValueOutOfRange";
        private const string m_NOTCLICKEDLOADLINK = "NOTCLICKEDLoadLink";
        private const string m_REQUIREDSERVICE = "REQUIREDService";
        private const string m_SERVICEOPTIONALREADYEXISTS = "ServiceOptionAlreadyExists";
        private const string m_INITIATEDACCOUNTDUPLICATEPositionAtAddress = "InitiatedAccountDuplicatePositionAtAddress";
        private const string m_INITIATEDMETEREDACCOUNTAtAddress = "InitiatedMeteredAccountAtAddress";
        private const string m_INITIATEDNONMETEREDACCOUNTAtAddress = "InitiatedNonMeteredAccountAtAddress";
        private const string m_DUPLICATEPOSITIONATADDRESS = "DuplicatePositionAtAddress";
        private const string m_ALLOWDUPLICATEPOSITIONATADDRESS = "AllowDuplicatePositionAtAddress";
        private const string m_SAVEDUPLICATEPOSITIONATADDRESS = "SaveDuplicatePositionAtAddress";
        private const string m_REQUIREDADDRESS = "REQUIREDAddress";
        private const string m_INVALIDADDRESS = "INVALIDAddress";
        private const string m_ACCOUNTBASEDSERVICE = "AccountBased";
        private const string m_MOVEININST = "ebMoveInInstructions";

        //edit box constants
        private const string m_SERVICETYPEEditBox = "ebServiceType";
        private const string m_CONSUMPTIONBILLABLEEditBox = "ebConsumptionBillable";
        //Label to hold text either 'Load' or 'Edit'
        private const string m_LOADOREDITSERVICELabel = "lblLoadOrEditService";
        private const string m_SERVICECLASS1EditBox = "ebClass1";
        private const string m_SERVICECLASS2EditBox = "ebClass2";
        private const string m_IMPERVIOUSAREAEditBox = "ebImperviousArea";
        private const string m_SERVICEEditBox = "ebService";
        private const string m_DISTRICTEditBox = "ebDistrict";
        private const string m_ACCOUNTCLASSEditBox = "ebAccountClass";
        private const string m_AVAILABILITYEditBox = "ebAvailability";
        private const string m_ASSETEditBox = "ebAsset";
        private const string m_ForOwnerCheckBox = "chkForOwner";
        private const string m_ForTenantCheckBox = "chkForTenant";
        private const string m_ForBuilderCheckBox = "chkForBuilder";
        private const string m_UCCSERVICEField = "UCCServiceField";
        private const string m_UCCQUANTITYGARBAGEField = "UCCQuantityGarbageField";
        private const string m_SERVICEFIELD1EditBox = "ebServiceField1";
        private const string m_SERVICEFIELD2EditBox = "ebServiceField2";
        private const string m_SERVICEFIELD3EditBox = "ebServiceField3";

        // group area name constants
        private const string m_SERVICEPOSGroupArea = "gaServicePos";
        //Grid Name
        private const string m_SERVICEPOSGrid = "gdAddressServicePosition";
        private const string m_READINGSGrid = "gdReadings";
        private const string m_MeterReadingUCC = "uccMeterReadingGrid";
        private const string m_COMPOUNDMETERDropDownBox = "ddbCompoundMeter";
        private const string m_POSITIONEditBox = "ebPosition";
        private const string m_CONSUMEPERCENTAGEEditBox = "ebConsumePer";
        private const string m_METERIDEditBox = "ebMeterID";
        private const string m_METERTYPEEditBox = "ebMeterType";
        private const string m_INSTALLEDDATEEditBox = "ebInstalledDate";
        private const string m_ROUTEIDEditBox = "ebRouteID";
        private const string m_ROUTESEQUENCEEditBox = "ebRouteSeq";
        private const string m_SUBTRACTIVECheckBox = "chkSubtractive";
        private const string m_LOADMETERDETAILSLabel = "lblLoadMeterDetails";
        private const string m_QTYGARBAGESERVICEPOSFIELDGroupArea = "gaQtyGarbageServicePosField";
        private const string m_OPTIONSGroupArea = "gaOptions";

        // session constants
        private const string m_SESSION_CALLEDFROMADDRESSSERVICEPOSITIONPOPUP = "NOTADDRESSSERVICEPOSITIONPOPUP";

        // state constants
        //CURRENTADDRESSKEY, CURRENTPOSITION are required for the save.
        private const string m_CURRENTADDRESSKEY = "CURRENTADDRESSKEY";
        private const string m_CURRENTPOSITION = "CURRENTPOSITION";
        private const string m_ADDRESSSERVICEPOSITIONKEY = "CURRENTADDRESSSERVICEPOSITIONKEY";
        private const string m_MaxPosition = "MAXIMUMALLOWEDPOSITION";
        private const string m_AddUpdateMode = "MODE";
        private const string m_ShowDuplicate = "SHOWDUPLICATE";
        private const string m_CURRENTINDEXONGRID = "CURRENTINDEX";
        private const string m_GRIDSTATE = "GRIDSTATE";
        private const string m_NEXT = "NEXTPREV";
        #endregion member variables

        #region override properties
        /// <summary>
        /// Gets url path for Manage Address Service Page.
        /// </summary>
        protected override string PageUrl
        {
            get { return PagePath + "/" + m_ADDRESSSERVICEPAGE; }
        }

        #region constructors
        /// <summary>
        /// Constructor for Manage Address Service Applet.
        /// </summary>
        public ManageAddressServiceApplet()
        {

        }
        #endregion constructors
        #endregion override properties

        #region override methods

        /// <summary>
        /// Sets the default values.
        /// </summary>
        /// <returns> The result object that indicates success or failure and the error code and error message.
        /// If the call is successful the result class will contain non-zero result code.
        /// </returns>     
        protected override Result SetDefaultValues()
        {
            Result l_oResult = Result.Success;
            //call the base class function first to set values in the infoviewer base class
            l_oResult += base.SetDefaultValues();

            if (l_oResult.IsSuccess == true)
            {
                //Add a new instance of the AddressService into the CompList with the appropriate Moniker name
                IAddressService l_oAddressService = ServerApplication.NewComponent<IAddressService>();
                CompList.Add(l_oAddressService, m_ADDRESSSERVICE);

                IAddressServiceCollection l_oDupAddressServices = ServerApplication.NewComponent<IAddressServiceCollection>();
                // A separate, empty collection is registered under its own moniker to hold
                // duplicate address services.
                CompList.Add(l_oDupAddressServices, m_DUPADDRESSSERVICES);

                //Add a new instance of the dummy Service position into the CompList with the appropriate Moniker name
                IAddressServicePosition l_oDummyAddressServicePosition = ServerApplication.NewComponent<IAddressServicePosition>();
                // The dummy position is the working copy the popup edits. The navigation handlers
                // check its dirty flag before moving.
                CompList.Add(l_oDummyAddressServicePosition, m_DUMMYADDRESSSERVICEPOSITION);
            }
            else
            {
                l_oResult += new Result(this, ErrorCodes.RESULT_GENERAL_FAILURE, ResultSeverity.EXCEPTION, "Unable to execute SetDefaultValues().");
            }

            return l_oResult;
        }
        /// <summary>
        /// Cleanups the state value saved during the session.
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            // Every state key this applet writes is cleared here, so a later session does not
            // reopen the popup or reuse stale keys. Any new state key should be added to this
            // list.
            ClearStateValue(m_SESSION_CALLEDFROMADDRESSSERVICEPOSITIONPOPUP);
            ClearStateValue(m_CURRENTPOSITION);
            ClearStateValue(m_MaxPosition);
            ClearStateValue(m_ADDRESSSERVICEPOSITIONKEY);
            ClearStateValue(m_AddUpdateMode);
            ClearStateValue(m_ShowDuplicate);
            ClearStateValue(m_CURRENTADDRESSKEY);
            ClearStateValue(m_CURRENTINDEXONGRID);
            ClearStateValue(m_GRIDSTATE);
            ClearStateValue(m_NEXT);

            // Base cleanup runs last, after this applet's own keys are cleared.
            base.CleanUpStateSettings();
        }


        /// <summary>
        /// 	Initializes the Applet view when it loads. It opens the Manage Address Service
        ///     window to Add a new Service for the specified address.
        /// </summary>
        /// <returns>
        ///		A success result if the applet view has opened successfully.  Otherwise
        ///		a failure result.
        /// </returns>
        public override Result InitView()
        {
            Result l_oResult = Result.Success;

            // Check for appropriate Security
            if (CurrentUser.HasAccess(SecuredFunction.ADDRESSSERVICE) == true)//SecuredFunction.ADDRESSSERVICE = 40358
            {
                //Open the window
                string l_oText = NullDefault.StringDefault;
                l_oResult += ServerApplication.Strings.LoadLocalString(ref l_oText, this, m_ADDRESSSERVICEWINDOWtitle);
                // The modal opens only when a non-empty title string could be loaded.
                if (l_oResult.IsSuccess && l_oText != null && l_oText.Length > NullDefault.IntDefault)
                {
                    l_oResult += OpenModalWindow(PageUrl, m_WIDTH, m_HEIGHT, l_oText);
                }
            }

            return l_oResult;
        }

        /// <summary>
        /// 	Initializes the Applet view when it loads. It opens the Manage Address Service
        ///     window for the specified service.
        /// </summary>
        /// <param name="p_iAddressServiceKey">Address Service Key</param>
        /// <returns>
        ///		A success result if the applet view has opened successfully.  Otherwise
        ///		a failure result.
        /// </returns>
        public Result InitView(int p_iAddressServiceKey)
        {
            Result l_oResult = Result.Success;

            // Check for appropriate Security
            if (CurrentUser.HasAccess(SecuredFunction.ADDRESSSERVICE) == true)//SecuredFunction.ADDRESSSERVICE = 40358
            {
                //Initialize the info viewer.
                l_oResult += InitInfoViewer(p_iAddressServiceKey, m_ADDRESSSERVICE);
                //Open the window
                l_oResult += OpenWindow(PageUrl, m_WIDTH, m_HEIGHT);


                //Load the component which will be shown initially
                if (l_oResult.IsSuccess == true)
                {
                    IAddressService l_oAddressService = CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
                    if (l_oAddressService != null)
                    {
                        l_oAddressService.AddressServiceKey = p_iAddressServiceKey;
                    }
                    else
                    {
                        l_oResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.EXCEPTION, "Null object AddressService in CompList in InitView().");
                    }
                }
                else
                {
                    l_oResult += new Result(this, ErrorCodes.RESULT_GENERAL_FAILURE, ResultSeverity.EXCEPTION, "Unable to open modal window in InitView().");
                }
            }
            return l_oResult;
        }

        /// <summary>
        /// 	Initializes the Applet view when it loads. It opens the Manage Address Service
        ///     window for the specified Address Service.
        /// </summary>
        /// <param name="p_iAddressServiceKey">Address Service Key</param>
        /// <param name="p_iAddressKey">Address Key</param>
        /// <returns>
        ///		A success result if the applet view has opened successfully.  Otherwise
        ///		a failure result.
        /// </returns>
        public Result InitView(int p_iAddressServiceKey, int p_iAddressKey)
        {
            Result l_oResult = Result.Success;

            // Check for appropriate Security
            if (CurrentUser.HasAccess(SecuredFunction.ADDRESSSERVICE) == true)//SecuredFunction.ADDRESSSERVICE = 40358
            {

                string l_oText = NullDefault.StringDefault;
                l_oResult += ServerApplication.Strings.LoadLocalString(ref l_oText, this, m_ADDRESSSERVICEWINDOWtitle);
                // The title must load and be non-empty before the modal opens. If it fails, the
                // result failure leads to the error branch below.
                if (l_oResult.IsSuccess && l_oText != null && l_oText.Length > NullDefault.IntDefault)
                {
                    l_oResult += OpenModalWindow(PageUrl, m_WIDTH, m_HEIGHT, l_oText);
                }
                //Load the component which will be shown initially
                if (l_oResult.IsSuccess == true)
                {
                    IAddressService l_oAddressService = CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
                    if (l_oAddressService != null)
                    {
                        l_oAddressService.AddressServiceKey = p_iAddressServiceKey;
                        // Only an address key above 1 overrides the one on the address service, so
                        // 0 or 1 leaves the loaded address untouched.
                        if (p_iAddressKey > 1)//setting the Address Key specifically
                        {
                            l_oAddressService.Address.AddressKey = p_iAddressKey;
                        }
                    }
                    else
                    {
                        l_oResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.EXCEPTION, "Null object AddressService in CompList in InitView().");
                    }
                }
                else
                {
                    l_oResult += new Result(this, ErrorCodes.RESULT_GENERAL_FAILURE, ResultSeverity.EXCEPTION, "Unable to open modal window in InitView().");
                }
            }
            return l_oResult;
        }

        /// <summary> This function gets called when the Manage Address Service window loads. </summary>
        /// <returns> The result object that indicates success or failure and the error code and error message.
        /// If the call is successful the result class will contain non-zero error code.
        /// </returns>
        protected override Result InitialLoad()
        {
            Result l_oResult = Result.Success;

            l_oResult += base.InitialLoad();

            // When the marker set by the edit or add handlers is present, only the position popup
            // is rendered. Without it, or with any other value, the whole address service is
            // rendered.
            object l_oMyValue = GetStateValue(m_SESSION_CALLEDFROMADDRESSSERVICEPOSITIONPOPUP);
            if (l_oMyValue != null)
            {
                string l_sDataloaded = Converter.CastToString(l_oMyValue);
                if (l_sDataloaded.Equals("ADDRESSSERVICEPOSITIONPOPUP"))
                {
                    GroupArea l_oGAPop = FindControl("gaAddressServicePositionPopup") as GroupArea;
                    if (l_oGAPop != null)
                    {
                        Welririx.UI.Web.Controls.Button l_NextButton = FindControl("btnNextSP") as Welririx.UI.Web.Controls.Button;
                        Welririx.UI.Web.Controls.Button l_PreviousButton = FindControl("btnPreviousSP") as Welririx.UI.Web.Controls.Button;


                        Welririx.Billing.IAddressService l_oAddressService = CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
                        // The popup renders only when the address service and both navigation
                        // buttons are found.
                        if ((l_oAddressService != null) && (l_NextButton != null) && (l_PreviousButton != null))
                        {
                            // Keys of 1 or less are treated as no saved address service, so the
                            // record navigation buttons are hidden.
                            if (l_oAddressService.AddressServiceKey <= 1)
                            {
                                l_NextButton.Visible = false;
                                l_PreviousButton.Visible = false;
                            }

                            else
                            {
                                l_NextButton.Visible = true;
                                l_PreviousButton.Visible = true;
                            }
                            l_oResult += RenderAddressServicePositionPopup(l_oGAPop);
                        }

                    }
                }
                else
                {
                    l_oResult += RenderAddressService();
                }
            }
            else
            {
                l_oResult += RenderAddressService();
            }
            return l_oResult;
        }
        /// <summary>
        /// This method is called when user clicks the next button for the Address Service.
        /// It retrieves and displays the next Service in the list.
        /// </summary>
        /// <param name="addressServiceKey">Address Service Key.</param>
        /// <param name="p_WindowClosed">True when the window has beenclosed.</param>
        /// <returns> The result object that indicates success or failure and the error code and error message.
        /// If the call is successful the result class will contain non-zero error code.
        /// </returns>
        public override Result InfoNextButtonClicked(object addressServiceKey, bool p_WindowClosed)
        {
            Result l_oResult = Result.Success;
            l_oResult += base.InfoNextButtonClicked(addressServiceKey, p_WindowClosed);

            // The base navigation must succeed, and the key must be above 1, before the displayed
            // record is replaced. Otherwise the current service stays loaded.
            if (l_oResult.IsSuccess == true && addressServiceKey != null && Converter.CastToInt(addressServiceKey) > 1)
            {
                Welririx.Billing.IAddressService l_oAddressService = CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
                if (l_oAddressService != null)
                {
                    // Save the Address Service before disposing of a component
                    l_oResult += RefreshAddressService();
                    l_oResult += l_oAddressService.Clear();
                    l_oAddressService.SetClean();

                    // Load in the indicated record
                    l_oAddressService.AddressServiceKey = Converter.CastToInt(addressServiceKey);

                    //Load the new address service
                    l_oResult += RenderAddressService();
                }
                else
                {
                    l_oResult += new Result(this, ErrorCodes.RESULT_GENERAL_FAILURE, ResultSeverity.EXCEPTION, "Null object AddressService in CompList in InitView().");
                }
            }

            return l_oResult;
        }

        /// <summary>
        /// This method is called when the user clicks on the Previous Button for the Address Service.
        /// It retrieves and disaplys the previous Service in the list.
        /// </summary>
        /// <param name="addressServiceKey">Address Service Key.</param>
        /// <param name="p_WindowClosed">True when the window has beenclosed.</param>
        /// <returns> The result object that indicates success or failure and the error code and error message.
        /// If the call is successful the result class will contain non-zero error code.
        /// </returns>
        public override Result InfoPreviousButtonClicked(object addressServiceKey, bool p_WindowClosed)
        {
            Result l_oResult = Result.Success;
            l_oResult += base.InfoPreviousButtonClicked(addressServiceKey, p_WindowClosed);

            // This follows the same rules as the next handler: a key of 1 or less, or a failed
            // base call, leaves the current record in place.
            if (l_oResult.IsSuccess == true && addressServiceKey != null && Converter.CastToInt(addressServiceKey) > 1)
            {
                Welririx.Billing.IAddressService l_oAddressService = CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
                if (l_oAddressService != null)
                {
                    // Save the Address Service before disposing of a component
                    l_oResult += RefreshAddressService();
                    l_oResult += l_oAddressService.Clear();
                    l_oAddressService.SetClean();

                    // Load in the indicated record
                    l_oAddressService.AddressServiceKey = Converter.CastToInt(addressServiceKey);

                    //Load the new address service
                    l_oResult += RenderAddressService();
                }
                else
                {
                    l_oResult += new Result(this, ErrorCodes.RESULT_GENERAL_FAILURE, ResultSeverity.EXCEPTION, "Null object AddressService in CompList in InitView().");
                }
            }

            return l_oResult;
        }

        /// <summary>
        /// Handles the user clicking on the next record button, including the prompt to save first if needed, and calls
        /// AddressService.GetNextPrevRow with the appropriate parameters.
        /// </summary>
        /// <returns></returns>
        public Result InfoNextButtonClicked()
        {
            Result l_oResult = Result.Success;

            if (ValidatePageControls() == true)
            {
                IAddressServicePosition l_oAddressServicePosition = CompList.GetByID(m_DUMMYADDRESSSERVICEPOSITION) as IAddressServicePosition;
                // A dirty popup record does not move straight away. The direction is stored in
                // state because the Yes/No box answers on a later request, and
                // OnContinueSaveAddressPosition then needs to know which way to go.
                if (l_oAddressServicePosition.IsDirty() == true)
                {
                    SaveStateValue(m_NEXT, true);
                    string l_sSaveChanges = NullDefault.StringDefault;
                    l_oResult += ServerApplication.Strings.LoadLocalString(ref l_sSaveChanges, this, "SAVECHANGES");
                    l_oResult = l_oResult + OpenMessageBox(l_sSaveChanges, CmdShowMessageBox.MessageBoxType.YesNo, new EventDelegate(OnContinueSaveAddressPosition), CmdShowMessageBox.MessageBoxButton.No);
                }
                else
                {
                    l_oResult += GetNextPrevRow(true);
                    if (l_oResult.IsSuccess)
                    {

                        // Delegates registered for the previous record are dropped before the
                        // popup is rendered for the new one, so they do not fire against stale
                        // controls.
                        ChildDelegates.Clear();
                        l_oResult += RenderAddressServicePositionPopup(null);
                    }
                    else if (l_oResult.Code == ErrorCodes.RESULT_SEARCH_NO_MATCHES_FOUND)
                    {
                        string l_sEndOfRecord = NullDefault.StringDefault;
                        l_oResult += ServerApplication.Strings.LoadLocalString(ref l_sEndOfRecord, this, "ENDOFRECORD");
                        l_oResult += OpenMessageBox(l_sEndOfRecord, CmdShowMessageBox.MessageBoxType.Ok);
                        // Reaching the end of the list is not an error for the caller. The user
                        // gets an informational box and the result is reset to success.
                        l_oResult = Result.Success;
                    }
                }
            }

            return l_oResult;
        }
        /// <summary>
        /// Handles the user clicking on the previous record button, including the prompt to save first if needed, and calls
        /// AddressService.GetNextPrevRow with thethe appropriate paramaters.
        /// </summary>
        /// <returns></returns>
        public Result InfoPreviousButtonClicked()
        {
            Result l_oResult = Result.Success;

            if (ValidatePageControls() == true)
            {
                IAddressServicePosition l_oAddressServicePosition = CompList.GetByID(m_DUMMYADDRESSSERVICEPOSITION) as IAddressServicePosition;
                // This mirrors the next button with the direction stored as false, so
                // OnContinueSaveAddressPosition moves to the previous record after the prompt.
                if (l_oAddressServicePosition.IsDirty() == true)
                {
                    SaveStateValue(m_NEXT, false);
                    string l_sSaveChanges = NullDefault.StringDefault;
                    l_oResult += ServerApplication.Strings.LoadLocalString(ref l_sSaveChanges, this, "SAVECHANGES");
                    l_oResult = l_oResult + OpenMessageBox(l_sSaveChanges, CmdShowMessageBox.MessageBoxType.YesNo, new EventDelegate(OnContinueSaveAddressPosition), CmdShowMessageBox.MessageBoxButton.No);
                }
                else
                {
                    l_oResult += GetNextPrevRow(false);
                    if (l_oResult.IsSuccess)
                    {

                        ChildDelegates.Clear();
                        l_oResult += RenderAddressServicePositionPopup(null);
                    }
                    else if (l_oResult.Code == ErrorCodes.RESULT_SEARCH_NO_MATCHES_FOUND)
                    {
                        string l_sEndOfRecord = NullDefault.StringDefault;
                        l_oResult += ServerApplication.Strings.LoadLocalString(ref l_sEndOfRecord, this, "ENDOFRECORD");
                        l_oResult += OpenMessageBox(l_sEndOfRecord, CmdShowMessageBox.MessageBoxType.Ok);
                        l_oResult = Result.Success;
                    }
                }
            }

            return l_oResult;
        }

        public Result OnContinueSaveAddressPosition(params object[] objYesNo)
        {
            Result l_oResult = Result.Success;
            // The move goes ahead only after a save when the first argument is the literal "Yes".
            // Any other answer, or no arguments at all, skips the save but still moves.
            if ((objYesNo.Length > 0) && (Converter.CastToString(objYesNo[0]).Equals("Yes")))
            {
                // The argument false is passed to the save here, whereas the Save button passes
                // true.
                l_oResult += SaveAddressServicePosition(false);
            }
            if (l_oResult.IsSuccess)
            {
                // The direction comes from the state value stored before the prompt opened: true
                // moves to the next record and false to the previous one. A failed save skips the
                // move entirely, so the user stays on the unsaved record.
                l_oResult += GetNextPrevRow(Converter.CastToBool(GetStateValue(m_NEXT)));
                if (l_oResult.IsSuccess)
                {

                    ChildDelegates.Clear();
                    l_oResult += RenderAddressServicePositionPopup(null);
                }
                else if (l_oResult.Code == ErrorCodes.RESULT_SEARCH_NO_MATCHES_FOUND)
                {
                    string l_sEndOfRecord = NullDefault.StringDefault;
                    l_oResult += ServerApplication.Strings.LoadLocalString(ref l_sEndOfRecord, this, "ENDOFRECORD");
                    l_oResult += OpenMessageBox(l_sEndOfRecord, CmdShowMessageBox.MessageBoxType.Ok);
                    // This is the same end-of-list handling as the button handlers: show the
                    // message, then report success.
                    l_oResult = Result.Success;
                }
            }
            return l_oResult;
        }

        /// <summary>
        /// Handles the 'Edit Service' action in the grid gdAddressServicePosition in the AddressServicePositionsGrid
        /// </summary>
        /// <param name="uniqueKey">uniqueKey for the grid</param>
        /// <returns>Returns the Result</returns>
        public Result OnEditAddressServicePosition(object uniqueKey)
        {
            Result l_oResult = Result.Success;
            object objProperties;
            objProperties = GetControlValueContaining(m_SERVICEPOSGrid);
            if (objProperties != null)
            {
                GridState l_oGridState = (GridState)objProperties;
                // The grid's backing table is filtered on the unique key. The popup opens only
                // when exactly one row matches; zero or several matches silently do nothing.
                System.Data.DataRow[] l_oRows = l_oGridState.Data.Table.Select("gcUniquekey=" + Converter.CastToInt(uniqueKey) + "");
                if (l_oRows.Length == 1)
                {
                    #region obtain values from the selected grid record
                    int l_iPosition = Converter.CastToInt(l_oRows[0]["gcPosition"]);
                    int l_iAddressServicePositionKey = Converter.CastToInt(l_oRows[0]["gcAddressServicePositionKey"]);
                    int l_iAddressKey = Converter.CastToInt(l_oRows[0]["gcAddressKey"]);
                    int l_iGridUniqueKey = Converter.CastToInt(l_oRows[0]["gcUniqueKey"]);
                    #endregion obtain values from the selected grid record

                    // These state values carry the selected row into the popup request. The
                    // address key and position are needed later to save and to find the component
                    // again.
                    this.SaveStateValue(m_CURRENTPOSITION, l_iPosition);
                    this.SaveStateValue(m_ADDRESSSERVICEPOSITIONKEY, l_iAddressServicePositionKey);
                    this.SaveStateValue(m_CURRENTADDRESSKEY, l_iAddressKey);
                    this.SaveStateValue(m_CURRENTINDEXONGRID, l_iGridUniqueKey);
                    this.SaveStateValue(m_GRIDSTATE, l_oGridState);
                    // This marker makes InitialLoad render the position popup instead of the full
                    // address service view.
                    this.SaveStateValue(m_SESSION_CALLEDFROMADDRESSSERVICEPOSITIONPOPUP, "ADDRESSSERVICEPOSITIONPOPUP");
                    // The mode tells the popup whether it is updating an existing position
                    // ("EDIT") or creating one ("ADD").
                    this.SaveStateValue(m_AddUpdateMode, "EDIT");

                    // The popup's height reuses the manage-service width constant.
                    l_oResult += OpenModalWindow(PagePath + "/" + m_ADDRESSSERVICEPOSITIONPOPUPPage,
                                                m_WIDTH + 10, m_MANAGESERVICEWINDOWWIDTH,
                                                "Update Service Position");
                }
            }
            else
            {
                l_oResult += new Result(this, ErrorCodes.RESULT_OBJECT_NULL, ResultSeverity.EXCEPTION, LoadLocalString("OnEditAddressServicePosition"));
            }
            return l_oResult;
        }
        /// <summary>
        /// This method gets called when the user clicks on the Add button in the Service Positions grid in the DialogBox
        /// of Manage Address Services Applet.
        /// </summary>
        /// <returns>The result object that indicates success or failure and the error code and error message.
        /// If the call is successful the result class will contain non-zero result code.</returns>
        public Result OnAddAddressServicePosition()
        {
            Result l_oResult = Result.Success;

            int l_iObjOrder = NullDefault.IntDefault;
            int l_iMaxPosition = 0;

            IAddressServicePosition l_oListedPosition;
            // The component list is scanned for every key containing "ADDRESSSERVICEPOSITION" in
            // any case. Only keys whose numeric suffix is above zero count, which leaves out the
            // dummy position that has no suffix.
            foreach (DictionaryEntry oDe in CompList)
            {
                if (Converter.CastToString(oDe.Key).ToUpper().Contains("ADDRESSSERVICEPOSITION"))
                {
                    l_iObjOrder = Converter.CastToInt(GetControlIDSuffix(Converter.CastToString(oDe.Key)));
                    if (l_iObjOrder > 0)
                    {
                        // The component is fetched again by the rebuilt ID
                        // "AddressServicePosition_<suffix>". Its Position is read directly, so any
                        // matching key must follow that naming pattern.
                        l_oListedPosition = CompList.GetByID("AddressServicePosition_" + Converter.CastToString(l_iObjOrder)) as IAddressServicePosition;
                        if (l_iMaxPosition < l_oListedPosition.Position)
                        {
                            l_iMaxPosition = l_oListedPosition.Position;
                        }
                    }
                }
            }
            // A new position is proposed as one past the highest existing position, but only while
            // that stays below the stored maximum. For example, with positions 1 and 3 and a
            // maximum of 5, position 4 is proposed. If the highest equals or exceeds the maximum,
            // the address key is set to 1 and the position to 0 instead.
            if (l_iMaxPosition < Converter.CastToInt(GetStateValue(m_MaxPosition)))
            {
                IAddressService l_oAddressService = CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
                if (l_oAddressService != null)
                {
                    SaveStateValue(m_CURRENTADDRESSKEY, l_oAddressService.Address.AddressKey);
                    SaveStateValue(m_CURRENTPOSITION, l_iMaxPosition + 1);
                }
            }
            else
            {
                SaveStateValue(m_CURRENTADDRESSKEY, 1);
                SaveStateValue(m_CURRENTPOSITION, 0);
            }
            // A position key of 1 is stored for the add case. Elsewhere in this class, keys of 1
            // or less are treated as having no saved record.
            SaveStateValue(m_ADDRESSSERVICEPOSITIONKEY, 1);

            SaveStateValue(m_SESSION_CALLEDFROMADDRESSSERVICEPOSITIONPOPUP, "ADDRESSSERVICEPOSITIONPOPUP");
            SaveStateValue(m_AddUpdateMode, "ADD");

            l_oResult += OpenModalWindow(PagePath + "/" + m_ADDRESSSERVICEPOSITIONPOPUPPage,
                                    m_WIDTH + 10,
                                    m_MANAGESERVICEWINDOWWIDTH,
                                    "Add Service Position");

            return l_oResult;
        }
        /// <summary>
        /// This method gets called when the user clicks on the Remove link of the Service Positions grid in the DialogBox
        /// of Manage Address Services Applet.
        /// </summary>
        /// <returns>The result object that indicates success or failure and the error code and error message.
        /// If the call is successful the result class will contain non-zero result code.</returns>
        public Result OnRemoveAddressServicePosition(object uniqueKey)
        {
            Result l_oResult = Result.Success;
            object oProperties;
            oProperties = GetControlValueContaining(m_SERVICEPOSGrid);
            int l_iMaxPosition = Converter.CastToInt(GetStateValue(m_MaxPosition));
            if (oProperties != null)
            {
                GridState l_oGridState = (GridState)oProperties;
                // The row to remove is taken from the first key the grid reports as deleted.
                System.Data.DataRow[] l_oRows = l_oGridState.Data.Table.Select("gcUniquekey=" + Converter.CastToInt(l_oGridState.DeletedKeys[0]) + "");
                if (l_oRows.Length == 1)
                {
                    #region obtain values from the selected grid record
                    int l_iAddressKey = Converter.CastToInt(l_oRows[0]["gcAddressKey"]);
                    int l_iPosition = Converter.CastToInt(l_oRows[0]["gcPosition"]);
                    int l_iAddressServicePositionKey = Converter.CastToInt(l_oRows[0]["gcAddressServicePositionKey"]);
                    #endregion obtain values from the selected grid record

                    // Removal is refused when the grid holds only one row, so an address always
                    // keeps at least one service position. The user is told why instead.
                    if (l_oGridState.Data.Table.Rows.Count > 1)
                    {

                        // The grid row is matched back to its component through the position key,
                        // address key and position together, and that component is removed from
                        // the list.
                        string l_sComponentID = GetComponentidFromComplist(l_iAddressServicePositionKey, l_iAddressKey, l_iPosition);
                        CompList.RemoveByID(l_sComponentID);
                    }
                    else
                    {
                        string l_sAtLeastOneService = NullDefault.StringDefault;
                        l_oResult += ServerApplication.Strings.LoadLocalString(ref l_sAtLeastOneService, this, "AtleastOneServicePositionAtAddress");
                        l_oResult += OpenMessageBox(l_sAtLeastOneService, CmdShowMessageBox.MessageBoxType.Ok);
                    }
                }
                // The positions are reloaded whether or not a row was removed, so the grid
                // reflects the current component list.
                l_oResult += ReloadAddressServicePosition();
            }
            else
            {
                l_oResult += new Result(this, ErrorCodes.RESULT_OBJECT_NULL, ResultSeverity.EXCEPTION, LoadLocalString("OnEditAddressServicePosition"));
            }

            return l_oResult;
        }

        /// <summary>
        /// Handles the 'Save' action in the dialog box of the Manage Address Services Applet Page
        /// </summary>
        /// <returns>Returns the Result</returns>
        public Result OnSaveAddressServicePosition()
        {
            Result l_oResult = Result.Success;
            if (ValidatePageControls() == true)
            {
                // The save runs only after the page controls validate.
                l_oResult += SaveAddressServicePosition(true);
            }

            return l_oResult;
        }

        /// <summary>
        /// Handles the close action in the dialog box of the Manage Address Services Applet Page
        /// </summary>
        /// <returns>Returns the Result</returns>
        public Result OnCloseAddressServicePosition()
        {
            Result l_oResult = Result.Success;

            int l_iAddressServicePositionKey = Converter.CastToInt(GetStateValue(m_ADDRESSSERVICEPOSITIONKEY));

            int l_iAddressKey = Converter.CastToInt(GetStateValue(m_CURRENTADDRESSKEY));

            int l_iPosition = Converter.CastToInt(GetStateValue(m_CURRENTPOSITION));

            // The return value of this lookup is not used.
            GetComponentidFromComplist(l_iAddressServicePositionKey, l_iAddressKey, l_iPosition);

            // clear the dummy AddressServicePosition Object
            IAddressServicePosition l_oDummyAddressServicePosition = CompList.GetByID(m_DUMMYADDRESSSERVICEPOSITION) as IAddressServicePosition;
            // The dummy position is cleared and marked clean, so the next popup does not start
            // dirty and trigger the save prompt.
            l_oResult += l_oDummyAddressServicePosition.Clear();
            l_oDummyAddressServicePosition.SetClean();
            // Resetting the position key to 0 stops the next popup from inheriting the closed
            // record.
            this.SaveStateValue(m_ADDRESSSERVICEPOSITIONKEY, 0);

            ChildDelegates.Clear();

            // When no navigation direction is pending, the whole window closes. When a direction
            // was stored by the next/previous flow, only the modal view closes and
            // ReloadAddressServicePosition is asked to refresh the grid.
            if ((GetStateValue(m_NEXT) == null) || (Converter.CastToString(GetStateValue(m_NEXT)) == NullDefault.StringDefault))
            {
                l_oResult += CloseWindow();
            }
            else
            {
                l_oResult += CloseModalView("ReloadAddressServicePosition");
            }
            // The pending direction is cleared after every close, so it cannot affect a later
            // close.
            SaveStateValue(m_NEXT, NullDefault.StringDefault);

            return l_oResult;
        }

        #endregion override methods

    }//end applet class
}//end namesapce
