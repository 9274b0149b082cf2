/*
 * Validates the service option chosen for an address service and renders the service-position
 * views of the same applet. ValidateServiceDefinition loads the matching service options and
 * copies the first match into the address service. It then applies the account-based and duplicate
 * rules, using ServiceOptionAlreadyExists when duplicates are not allowed. It clears the
 * m_ShowDuplicate state value on the paths that render directly, and
 * RenderServicePositionSectionsInGrid later reads that value to extend the grid title. The
 * position popup takes address, position and key from page state and CompList components, while
 * BuildAddressServicePositionDataTable fills the rows that the grid method binds.
 */
using System;
using Welririx.Core;
using Welririx.Core.Events;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Configuration;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Tickets;
using Welririx.Core.Configuration;
using System.Security.Principal;
using Welririx.Billing;
using System.Data;
using Welririx.Tools;

namespace Welririx.Property
{
    public partial class ManageAddressServiceApplet : InfoViewerApplet
    {
        #region Service Option Already Exists Method

        /// <summary>
        /// This method checks whether the service option already exists at the address for
        /// active address services.
        /// </summary>
        /// <param name="p_iServiceOptionsKey">The ServiceOptionsKey of the ServiceOption to check the existence of
        /// , in the collection of AddressServices at the address.</param>
        /// <param name="p_iAddressKey">The Address Key of the address at which the
        /// ServiceOption is to be checked as existing or not.</param>
        /// <param name="showMessage">if you want the method to show the warning message.</param>
        /// <param name="bIsServiceOptionAlreadyExists">out parameter to show that whether the service option exists or not.</param>
        private Result ServiceOptionAlreadyExists(int p_iServiceOptionsKey, int p_iAddressKey, bool showMessage, out bool bIsServiceOptionAlreadyExists)
        {
            // The out flag starts false and is set true only after the load succeeds and returns
            // at least one row. Any creation or load failure therefore reports "not found"
            // together with an error Result.
            Result result = Result.Success;
            bIsServiceOptionAlreadyExists = false;

            // The address key and option key are set on the collection before
            // GetActiveAddressServices runs, so the load is made with both keys in place. Any row
            // it returns counts as a match.
            IAddressServiceCollection collAddressService = NewComponent(m_ADDRESSSERVICESMoniker, CurrentUser) as IAddressServiceCollection;
            if (collAddressService != null)
            {
                collAddressService.Address = p_iAddressKey;
                collAddressService.ServiceOptions = p_iServiceOptionsKey;
                result += collAddressService.GetActiveAddressServices();
                if (result.IsSuccess)
                {
                    // One row is enough. If two active services with this option exist at the
                    // address, the flag is still simply true and the warning is shown once.
                    if (collAddressService.Count > 0)
                    {
                        bIsServiceOptionAlreadyExists = true;
                        // With showMessage false, the caller only gets the flag and decides itself
                        // what, if anything, to tell the user.
                        if (showMessage)
                        {
                            result += this.DisplayMessage(m_SERVICEOPTIONALREADYEXISTS, NullDefault.StringDefault, NullDefault.StringDefault);
                        }
                    }
                }
                else
                {
                    // The failed load is reported as an error, and the flag stays false.
                    result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to load Address Services in ServiceOptionAlreadyExists().");
                }
            }
            else
            {
                // A component that cannot be created is reported as a null-component error, and no
                // lookup takes place.
                result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Unable to create AddressServiceCollection component in ServiceOptionAlreadyExists().");
            }
            return result;
        }

        #endregion

        #region Validate Service Definition Method

        /// <summary>
        /// This method validates whether or not a ServiceDefinition exists.If yes then copies the 
        /// ServiceOptions to the AddressService ServiceOptions.
        /// </summary>
        /// <param name="p_objAddressService">The AddressService component containing the ServiceOptions 
        /// value to be validated.</param>
        /// <param name="p_bIsValidServiceDefinition">Bool value that indicates whether the ServiceOptions
        /// value is valid or not.</param>
        private Result ValidateServiceDefinition(IAddressService p_objAddressService, out bool p_bIsValidServiceDefinition)
        {
            // The out flag is set true only on the paths that either render the quantity and
            // garbage field section or open the duplicate-position prompt. Every message path and
            // failure path leaves it false.
            Result result = Result.Success;
            p_bIsValidServiceDefinition = false;
            IServiceOptionsCollection collServiceOption = NewComponent(m_SERVICEOPTIONSSMoniker, CurrentUser) as IServiceOptionsCollection;
            if (collServiceOption != null)
            {
                // Options are looked up by the service, district code and class code already held
                // on the address service's ServiceOptions, so all three must be filled before this
                // call.
                result += collServiceOption.LoadServices(p_objAddressService.ServiceOptions.ServiceDefinition.Service,
                            p_objAddressService.ServiceOptions.ServiceDistrict.Code,
                            p_objAddressService.ServiceOptions.Class.Code);
                if (result.IsSuccess)
                {
                    if (collServiceOption.Count > 0)
                    {
                        // Only the first loaded option is used. Copying it overwrites the address
                        // service's ServiceOptions, including the ServiceOptionsKey tested on the
                        // next line.
                        result += p_objAddressService.ServiceOptions.CopyFrom(collServiceOption[0]);
                        // A copied key of 1 or less ends validation with no message shown, and the
                        // out flag stays false.
                        if (result.IsSuccess && p_objAddressService.ServiceOptions.ServiceOptionsKey > 1)
                        {
                            #region Duplicate Service for Account Based service problem
                            // Account-category definitions are stopped here with a message and
                            // never reach the duplicate checks, so the out flag stays false for
                            // them.
                            if (p_objAddressService.ServiceOptions.ServiceDefinition.ServiceCategory == ServiceDefinitionCategory.Account)
                            {
                                result += this.DisplayMessage(m_ACCOUNTBASEDSERVICE, NullDefault.StringDefault, NullDefault.StringDefault);
                            }
                            else
                            {
                            #endregion

                                #region Duplicate Service checking

                                bool isServiceAlreadyExistsAtAddress = false;
                                // When the address allows duplicate services, no existence lookup
                                // is made at all. Only the three asset types tested below can lead
                                // to the position prompt.
                                if (p_objAddressService.Address.AllowDuplicateServices)
                                {
                                    if (p_objAddressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.EstWaterMeter 
                                        || p_objAddressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.MeteredConnection
                                        || p_objAddressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.TeaInline)
                                    {
                                        // When GetMaxPosition returns more than 1, the user is
                                        // asked in a Yes/No box before continuing. Rendering is
                                        // left to OnContinueRenderDuplicate, which is registered
                                        // as the box's handler, and m_ShowDuplicate is not written
                                        // on this path.
                                        if (this.GetMaxPosition() > 1)
                                        {
                                            string uiMessage = NullDefault.StringDefault;

                                            // The prompt text comes from the localised string
                                            // table with an empty argument list, so nothing is
                                            // substituted into it.
                                            result += ServerApplication.Strings.LoadLocalString(ref uiMessage, this, m_ALLOWDUPLICATEPOSITIONATADDRESS, new string[] { });

                                            result += OpenMessageBox(uiMessage,
                                                                     CmdShowMessageBox.MessageBoxType.Information,
                                                                     new Welririx.UI.Web.Events.EventDelegate(this.OnContinueRenderDuplicate),
                                                                     CmdShowMessageBox.MessageBoxButton.YesNo);
                                            // The definition is reported valid here even though
                                            // the user has not yet answered the prompt.
                                            p_bIsValidServiceDefinition = true;
                                        }
                                        else
                                        {
                                            p_bIsValidServiceDefinition = true;
                                            // m_ShowDuplicate is set false before rendering, so
                                            // the grid drawn later by
                                            // RenderServicePositionSectionsInGrid does not get the
                                            // duplicate suffix on its title.
                                            this.SaveStateValue(m_ShowDuplicate, false); 
                                            result += RenderServiceQtyAndGarbageFieldSection(p_objAddressService, false);
                                        }
                                    }
                                    else // some asset type other than as above (Account bases are checked above)
                                    {
                                        // Any other asset type renders directly, the same way as a
                                        // single-position metered asset.
                                        p_bIsValidServiceDefinition = true;
                                        this.SaveStateValue(m_ShowDuplicate, false); 
                                        result += RenderServiceQtyAndGarbageFieldSection(p_objAddressService, false);
                                    }
                                }
                                else
                                {
                                    // Without duplicate permission, the existence lookup runs with
                                    // showMessage true and shows its own warning. When a match is
                                    // found, this method adds no message and simply leaves the
                                    // flag false.
                                    result += this.ServiceOptionAlreadyExists(p_objAddressService.ServiceOptions.ServiceOptionsKey,
                                                                             p_objAddressService.Address.AddressKey,
                                                                             true,
                                                                             out isServiceAlreadyExistsAtAddress);
                                    // Rendering happens only when the lookup succeeded and found
                                    // no active service with this option at the address.
                                    if (result.IsSuccess && !isServiceAlreadyExistsAtAddress)
                                    {
                                        p_bIsValidServiceDefinition = true;
                                        this.SaveStateValue(m_ShowDuplicate, false); 
                                        result += RenderServiceQtyAndGarbageFieldSection(p_objAddressService, false);
                                    }
                                }

                                #endregion
                            }
                        }
                    }
                    else
                    {
                        // No service option matched the combination of service, district and
                        // class.
                        result += this.DisplayMessage(m_SERVICEDEFNOTFOUND, NullDefault.StringDefault, NullDefault.StringDefault);
                    }
                }
                else
                {
                    // The load failure is recorded as an error, and no option is copied onto the
                    // address service.
                    result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to Load ServiceOptions in ValidateServiceDefinition().");
                }
            }
            else
            {
                result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Unable to create ServiceOptionsCollection object in ValidateServiceDefinition().");
            }
            return result;
        }

        #endregion

        #region Validate Service Definition Duplicates
        private Result ValidateDuplicateServiceAlreadyExists(int addresskey, int serviceOptionKey)
        {
            Result result = Result.Success;
            IAddressService p_objAddressService = ServerApplication.NewComponent<IAddressService>();

            // The check is delegated to a freshly created IAddressService component. Its Result
            // replaces the initial success rather than being added to it.
            result = p_objAddressService.ValidateDuplicateServiceExists(addresskey, serviceOptionKey);
            return result;
        }

        #endregion

        #region Validate Service Field Values Method

        /// <summary>
        /// This method validates the Service Field value.
        /// </summary>
        /// <param name="p_iServiceField">The ServiceField for which the value needs to be checked.(enum)</param>
        /// <param name="p_bIsValidValue">The boolen output parameter which indicates whether or not
        /// the ServiceField value is valid.</param>
        private Result ValidateServiceFieldValues(int p_iServiceField, ref bool p_bIsValidValue, ref double p_dDefaultServiceField)
        {
            Result result = Result.Success;
            // The value is assumed valid unless a check that succeeds says otherwise. Load and
            // creation failures are therefore reported through the Result, never through this
            // flag.
            p_bIsValidValue = true;

            // The address service held in CompList under m_ADDRESSSERVICE supplies the three
            // service fields, read from whatever ServiceOptions it currently carries.
            IAddressService objAddressService = CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
            if (objAddressService != null)
            {
                bool bIsValidateValue = false;
                int iServiceFieldKey = NullDefault.IntDefault;
                // The indicator picks which of the three service fields supplies the validation
                // flag and the field key. Any other value leaves the flag false and the key at the
                // integer default, which sends control into the default-value branch below.
                switch (p_iServiceField)
                {
                    case (int)ServiceFieldIndicator.ServiceField1:
                        bIsValidateValue = objAddressService.ServiceOptions.ServiceField1.IsValidateValue;
                        iServiceFieldKey = objAddressService.ServiceOptions.ServiceField1.ServiceFieldKey;
                        break;
                    case (int)ServiceFieldIndicator.ServiceField2:
                        bIsValidateValue = objAddressService.ServiceOptions.ServiceField2.IsValidateValue;
                        iServiceFieldKey = objAddressService.ServiceOptions.ServiceField2.ServiceFieldKey;
                        break;
                    case (int)ServiceFieldIndicator.ServiceField3:
                        bIsValidateValue = objAddressService.ServiceOptions.ServiceField3.IsValidateValue;
                        iServiceFieldKey = objAddressService.ServiceOptions.ServiceField3.ServiceFieldKey;
                        break;
                }
                // Fields marked IsValidateValue are checked against their loaded list of values.
                // All other fields instead hand back their configured default value.
                if (bIsValidateValue)
                {
                    IServiceFieldValueCollection collServiceFieldValue = NewComponent(m_SERVICEFIELDVALUESMoniker, CurrentUser) as IServiceFieldValueCollection;
                    if (collServiceFieldValue != null)
                    {
                        string strDisplayValues = NullDefault.StringDefault;
                        bool bIsValueValid = NullDefault.BoolDefault;
                        collServiceFieldValue.ServiceField = iServiceFieldKey;
                        // The value list is loaded for the selected field key, set on the line
                        // above, so the key must be assigned before Load is called.
                        result += collServiceFieldValue.Load();
                        if (result.IsSuccess)
                        {
                            // The entered value is read from the control whose id contains
                            // "ebServiceField" followed by the indicator number, and is converted
                            // to double before the check. For example, a p_iServiceField of 2
                            // reads the control containing ebServiceField2.
                            result += CheckServiceFieldValue(collServiceFieldValue,
                                        Converter.CastToDouble(GetControlValueContaining(
                                        "ebServiceField" + Converter.CastToString(p_iServiceField))),
                                        ref bIsValueValid, ref strDisplayValues);
                        }
                        else
                        {
                            result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to load ServiceFieldValues in ValidateServiceFieldValues().");
                        }
                        // The message is shown only when the check itself succeeded and the value
                        // failed. strDisplayValues, filled by CheckServiceFieldValue, is passed as
                        // the message's second argument next to the field's decorated name.
                        if (result.IsSuccess && !bIsValueValid)
                        {
                            p_bIsValidValue = false;
                            result += this.DisplayMessage(m_INVALIDSERVICEFIELDVALUE, 
                                                          GetDecoratedName("ebServiceField" + Converter.CastToString(p_iServiceField)), 
                                                          strDisplayValues);
                        }
                    }
                    else
                    {
                        result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Unable to create ServiceFieldValues object in ValidateServiceFieldValues().");
                    }
                }
                else
                {
                    // Fields that are not validated leave p_bIsValidValue true. They only
                    // overwrite p_dDefaultServiceField, and only when the field loads, so on
                    // failure the caller's value is kept.
                    IServiceField objServiceField = NewComponent(m_SERVICEFIELDMoniker, CurrentUser) as IServiceField;
                    if (objServiceField != null)
                    {
                        objServiceField.ServiceFieldKey = iServiceFieldKey;
                        result += objServiceField.LoadByKey();
                        if (result.IsSuccess)
                        {
                            // Because the parameter is passed by ref, the default reaches the
                            // caller directly.
                            p_dDefaultServiceField = objServiceField.DefaultValue;
                        }
                        else
                        {
                            result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to Load ServiceField in ValidateServiceFieldValues().");
                        }
                    }
                    else
                    {
                        result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Unable to create ServiceField object in ValidateServiceFieldValues().");
                    }
                }
            }
            else
            {
                result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Null object AddressService in CompList in ValidateServiceFieldValues().");
            }
            return result;
        }

        #endregion

        #region Set Impervious Area And Consumption Billable Visibility Method

        /// <summary>
        /// Sets the visibility of EditBoxes showing ConsumptionBillable and ImperviousArea.
        /// </summary>
        /// <param name="p_objAddressService">The Address service object containing service option 
        /// and service type fields.</param>
        private Result SetImperviousConsumptionBillableVisibility(IAddressService p_objAddressService)
        {
            Result result = Result.Success;
            // Both boxes are hidden first so that at most one is visible afterwards. Without this
            // step, whatever visibility an earlier call set would remain.
            result += this.SetControlAttribute(m_CONSUMPTIONBILLABLEEditBox, "Visible", false);
            result += this.SetControlAttribute(m_IMPERVIOUSAREAEditBox, "Visible", false);

            if (result.IsSuccess)
            {
                // Stormwater takes priority over the impervious-only flag. A stormwater option
                // shows only the consumption billable box even when IsBillImperviousAreaOnly is
                // set. A non-stormwater option with the flag shows only the impervious area box,
                // and any other option shows neither.
                if (p_objAddressService.ServiceOptions.ServiceType.Equals(ServiceDefinitionType.Stormwater))
                {
                    result += this.SetControlAttribute(m_CONSUMPTIONBILLABLEEditBox, "Visible", true);
                }
                else if (p_objAddressService.ServiceOptions.IsBillImperviousAreaOnly)
                {
                    result += this.SetControlAttribute(m_IMPERVIOUSAREAEditBox, "Visible", true);
                }
            }
            return result;
        }

        #endregion

        #region Render Address Service Position PopUp Method

        /// <summary>
        /// This method renders the AddressServicePosition popup with the dynamic controls.
        /// </summary>
        /// <param name="addressServicePositionPopUp">The GroupArea Container to hold all the controls.</param>
        private Result RenderAddressServicePositionPopup(GroupArea addressServicePositionPopUp)
        {
            Result result = Result.Success;
            DynamicGUI dgAddressServices = null;

            // With a null container, the DynamicGUI stays null. RenderServicePositionSections then
            // skips adding its container but still swaps in the positions page.
            if (addressServicePositionPopUp != null)
            {
                // Clearing first stops controls from an earlier render from piling up in the
                // popup.
                addressServicePositionPopUp.Controls.Clear();
                dgAddressServices = new DynamicGUI(addressServicePositionPopUp);
                dgAddressServices.SetToDefaultParent();
            }
            
            IAddressService objAddressService = CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
            // The dummy position in CompList is the working copy the popup is built from. It is
            // written in ADD mode and, when a matching component is found, refilled in expand
            // mode.
            IAddressServicePosition objAddressServicePosition = CompList.GetByID(m_DUMMYADDRESSSERVICEPOSITION) as IAddressServicePosition;

            // The address key, position and position key all come from page state and are
            // converted to int.
            int iCurrentAddressKey = Converter.CastToInt(this.GetStateValue(m_CURRENTADDRESSKEY));
            int iCurrentPosition = Converter.CastToInt(this.GetStateValue(m_CURRENTPOSITION));
            int iAddressServicePositionKey = Converter.CastToInt(this.GetStateValue(m_ADDRESSSERVICEPOSITIONKEY));
            
            //When user clicks the add new position button
            if (Converter.CastToString(this.GetStateValue(m_AddUpdateMode)).Equals("ADD"))
            {
                // In ADD mode, only the address key, asset type and position are set on the dummy,
                // and its AddressServicePositionKey is left untouched. The asset type comes from
                // the address service's current ServiceOptions.
                objAddressServicePosition.Address.AddressKey = iCurrentAddressKey;
                objAddressServicePosition.AssetType          = objAddressService.ServiceOptions.AssetType;
                objAddressServicePosition.Position           = iCurrentPosition;
            }
            else //When user clicks the expand address position button.
            {
                // The matching position component is found in CompList by its key, address and
                // position. It is then copied into the dummy after a Clear, so no fields from an
                // earlier use survive the copy.
                string strComponentId = GetComponentidFromComplist(iAddressServicePositionKey,
                                                                   iCurrentAddressKey,
                                                                   iCurrentPosition);

                IAddressServicePosition objAddressServicePositionFromComplist = CompList.GetByID(strComponentId) as IAddressServicePosition;

                if (objAddressServicePositionFromComplist != null)
                {
                    result += objAddressServicePosition.Clear();
                    result += objAddressServicePosition.CopyFrom(objAddressServicePositionFromComplist);
                    // Only positions with a real stored key (above 1) are reloaded from storage.
                    if (objAddressServicePosition.AddressServicePositionKey > 1)
                    {
                        result += objAddressServicePosition.LoadByKey();
                    }
                    // SetClean resets the dummy's change tracking after the copy and the optional
                    // reload.
                    objAddressServicePosition.SetClean();
                }
            }
            
            // There are three render cases. A state key above 1 shows the position's own values.
            // Otherwise, an address key above 1 shows that address with the current position from
            // state and a fixed 100. Otherwise, the address box is blank and the position is the
            // integer default.
            if (iAddressServicePositionKey > 1)
            {
                result += RenderServicePositionSections( 
                                                    dgAddressServices,
                                                    objAddressServicePosition.Address,
                                                    objAddressServicePosition.Position,
                                                    objAddressServicePosition.IsSubtractive,
                                                    objAddressServicePosition.ConsumptionPercentage,
                                                    objAddressServicePosition.AssetType,
                                                    objAddressServicePosition.AddressServicePositionKey);
            }
            else if (objAddressServicePosition.Address.AddressKey > 1)
            {
                result += RenderServicePositionSections(
                                                    dgAddressServices,
                                                    objAddressServicePosition.Address,
                                                    iCurrentPosition,
                                                    NullDefault.BoolDefault,
                                                    100, //consumption is never shown inside the grid so using 100 here
                                                    objAddressServicePosition.AssetType,
                                                    objAddressServicePosition.AddressServicePositionKey);
            }
            else
            {
                result += RenderServicePositionSections(
                                                    dgAddressServices,
                                                    null, // null to show a blank text box for address
                                                    NullDefault.IntDefault,
                                                    NullDefault.BoolDefault,
                                                    100, //consumption is never shown inside the grid so using 100 here
                                                    objAddressServicePosition.AssetType,
                                                    objAddressServicePosition.AddressServicePositionKey);
            }
            return result;
        }

        /// <summary>
        /// This method renders the Address Service Position controls into the popup area 
        /// (in the grouparea argument).
        /// </summary>
        /// <param name="p_dgAddressServices">The dynamic controls parent object.</param>
        /// <param name="p_objAddress">The Address component.</param>
        /// <param name="p_iPositions">The Number of Positions.</param>
        /// <param name="p_bIsSubtractive">The bool indicates whether positions is subtractive.</param>
        /// <param name="p_dConsumePer">The consumption percentage of the position.</param>
        /// <param name="p_eAssetType">The assettype of the component.</param>
        /// <param name="p_iAddressServicePositionKey">The key of the address service position.</param>
        private Result RenderServicePositionSections(DynamicGUI p_dgAddressServices, IAddress p_objAddress, int p_iPositions,
                                                        bool p_bIsSubtractive, double p_dConsumePer, ServiceDefinitionAssetType p_eAssetType, int p_iAddressServicePositionKey)
        {
            Result result = Result.Success;

            // The container and its uccServicePos id are only added when a DynamicGUI exists. With
            // ClientIDMode.Static, the client id stays exactly uccServicePos, the same id SwapView
            // targets below.
            if (p_dgAddressServices != null)
            {
                UserControlContainer usrServicePositions = new UserControlContainer();
                usrServicePositions.ID                       = "uccServicePos";
                usrServicePositions.Style.Add("position", "relative");
                usrServicePositions.FollowsBottomEdge        = true;
                usrServicePositions.FollowsRightEdge         = true;
                usrServicePositions.ResizesToContent         = true;
                usrServicePositions.ClientIDMode             = System.Web.UI.ClientIDMode.Static;
                result += p_dgAddressServices.AddUserContrlContainer(usrServicePositions);
            }

            //Load the UserControl
            if (result.IsSuccess)
            {
                CmdSwapView cmdWindObjects;
                // Swaps the positions page into uccServicePos. The returned command is passed to
                // the window by ToWindowObjects only at the end, and only when every step has
                // succeeded.
                result += this.SwapView("uccServicePos", PagePath + "/" + m_ADDRESSSERVICEPOSITIONSPage, out cmdWindObjects);

                if (result.IsSuccess)
                {
                    // The group area is searched for after the swap because its controls come from
                    // the swapped-in page.
                    GroupArea ServicePos = FindControl(m_SERVICEPOSGroupArea) as GroupArea;
                    if (ServicePos != null)
                    {
                        ServicePos.ID = m_SERVICEPOSGroupArea;
                        string stMeterIdDefault = NullDefault.StringDefault;
                        string stMeterTypeDefault = NullDefault.StringDefault;
                        DateTime dtInstalledToDate = NullDefault.DateTimeDefault;
                        string stRouteIdDefault = NullDefault.StringDefault;
                        int iRouteOrderDefault = NullDefault.IntDefault;
                        bool boolCompound = false;
                        int iAssetKey = NullDefault.IntDefault;

                        // Meter details are looked up only for an address with a key above 1 and a
                        // position above 0. Otherwise all meter values keep their defaults, as in
                        // the blank-address popup case.
                        if (p_objAddress != null && p_objAddress.AddressKey > 1 && p_iPositions > 0)
                        {
                            result += GetMeterDetails(p_eAssetType, p_iPositions, p_objAddress.AddressKey,
                                                        out stMeterIdDefault, out stMeterTypeDefault, out dtInstalledToDate, out boolCompound, out iAssetKey);
                        }
                        // Route data is fetched only for metered connections, under the same
                        // address and position conditions, and only if the meter lookup did not
                        // fail.
                        if (result.IsSuccess && p_eAssetType.Equals(ServiceDefinitionAssetType.MeteredConnection) &&
                            p_objAddress != null && p_objAddress.AddressKey > 1 && p_iPositions > 0)
                        {
                            result += GetRouteAddressInfo(p_objAddress.AddressKey, p_iPositions,
                                                            out stRouteIdDefault, out iRouteOrderDefault);
                        }
                        if (result.IsSuccess)
                        {
                            // The collected defaults, the compound flag and the position key are
                            // written into the controls of the positions group area before the
                            // readings grid is filled.
                            result += SetControlsIDAndValues(ServicePos, stMeterIdDefault, stMeterTypeDefault, dtInstalledToDate,
                                                        stRouteIdDefault, iRouteOrderDefault, p_iAddressServicePositionKey, boolCompound);
                        }
                        if (result.IsSuccess)
                        {
                            // The readings grid is filtered by the meter type, install date and
                            // asset key found above, so with no meter details it is driven by the
                            // defaults.
                            result += PopulateMeterReadingsGrid(p_eAssetType, stMeterTypeDefault, dtInstalledToDate, iAssetKey, NullDefault.StringDefault);
                        }
                    }
                    else
                    {
                        result += new Result(this, AppletResultCodes.NOTFOUNDControl, ResultSeverity.Error, "Unable to find gaServicePos grouparea in RenderServicePositionSections().");
                    }
                }
                if (result.IsSuccess)
                {
                    // The swap command reaches the window only after the controls and the readings
                    // grid have been filled.
                    result += this.ToWindowObjects(cmdWindObjects);
                }
            }
            return result;
        }


        /// <summary>
        /// This method stores the data to be populated in the grid into a DataTable
        /// </summary>
        /// <param name="addressServicePositions">The DataTable for holding the data.</param>
        /// <param name="p_objAddress">The Address component.</param>
        /// <param name="p_iPositions">The Number of Positions.</param>
        /// <param name="p_bIsSubtractive">The bool indicates whether positions is subtractive.</param>
        /// <param name="p_dConsumePer">The consumption percentage of the position.</param>
        /// <param name="p_eAssetType">The assettype of the component.</param>
        /// <param name="p_iAddressServicePositionKey">The key of the address service position.</param>
        /// <param name="uniqueKey">The unique key stored in the row.</param>
        private Result BuildAddressServicePositionDataTable(ref DataTable addressServicePositions, IAddress p_objAddress, int p_iPositions,
                                                        bool p_bIsSubtractive, double p_dConsumePer, ServiceDefinitionAssetType p_eAssetType, int p_iAddressServicePositionKey, int uniqueKey)
        {
            Result result = Result.Success;
            string stMeterIdDefault = NullDefault.StringDefault;
            string stMeterTypeDefault = NullDefault.StringDefault;
            DateTime dtInstalledToDate = NullDefault.DateTimeDefault;
            string stRouteIdDefault = NullDefault.StringDefault;
            int iRouteOrderDefault = NullDefault.IntDefault;
            bool boolCompound = false;
            int iAssetKey = NullDefault.IntDefault;

            // The twelve columns are added only while the column count equals
            // NullDefault.IntDefault. Rows are added by position, so this column order must match
            // the value order in both Rows.Add arrays below.
            if (addressServicePositions.Columns.Count == NullDefault.IntDefault)
            {
                addressServicePositions.Columns.Add(new DataColumn("gcAddressServicePositionKey", typeof(int)));
                addressServicePositions.Columns.Add(new DataColumn("gcAddressKey", typeof(int)));
                addressServicePositions.Columns.Add(new DataColumn("gcAddress", typeof(string)));
                addressServicePositions.Columns.Add(new DataColumn("gcPosition", typeof(string)));
                addressServicePositions.Columns.Add(new DataColumn("gcBillable", typeof(decimal)));
                addressServicePositions.Columns.Add(new DataColumn("gcSubtractive", typeof(bool)));
                addressServicePositions.Columns.Add(new DataColumn("gcMeterId", typeof(string)));
                addressServicePositions.Columns.Add(new DataColumn("gcMeterType", typeof(string)));
                addressServicePositions.Columns.Add(new DataColumn("gcRouteSequence", typeof(string)));
                addressServicePositions.Columns.Add(new DataColumn("gcInstalledDate", typeof(DateTime)));
                addressServicePositions.Columns.Add(new DataColumn("gcCompound", typeof(bool)));
                addressServicePositions.Columns.Add(new DataColumn("gcUniqueKey", typeof(int)));
                addressServicePositions.AcceptChanges();
            }
            

            // The meter lookup has the same conditions as in the popup: an address key above 1 and
            // a position above 0. Otherwise the row carries the default meter values.
            if (p_objAddress != null && p_objAddress.AddressKey > 1 && p_iPositions > 0)
            {
                result += GetMeterDetails(p_eAssetType, p_iPositions, p_objAddress.AddressKey,
                                            out stMeterIdDefault, out stMeterTypeDefault, out dtInstalledToDate, out boolCompound, out iAssetKey);
            }
            // Route id and order are filled only for metered connections, and only if the meter
            // lookup succeeded.
            if (result.IsSuccess && p_eAssetType.Equals(ServiceDefinitionAssetType.MeteredConnection) &&
                p_objAddress != null && p_objAddress.AddressKey > 1 && p_iPositions > 0)
            {
                result += GetRouteAddressInfo(p_objAddress.AddressKey, p_iPositions,
                                                out stRouteIdDefault, out iRouteOrderDefault);
            }

            // The address text stays at the string default when no address is given.
            string stAddress = NullDefault.StringDefault;
            if (p_objAddress != null)
            {
                // The Result of AsString is folded into result, but the row is added whatever that
                // outcome is.
                result += p_objAddress.AsString(out stAddress);
                // gcBillable receives the consumption percentage, and gcRouteSequence joins the
                // route id and route order with " - ". For example, route R7 with order 12 gives
                // "R7 - 12".
                addressServicePositions.Rows.Add(new object[] { p_iAddressServicePositionKey,
                                                                p_objAddress.AddressKey,
                                                                stAddress,
                                                                p_iPositions,
                                                                p_dConsumePer,
                                                                p_bIsSubtractive,
                                                                stMeterIdDefault,
                                                                stMeterTypeDefault,
                                                                stRouteIdDefault + " - " + iRouteOrderDefault.ToString(),
                                                                dtInstalledToDate,
                                                                boolCompound,
                                                                uniqueKey
                                                                });
            }
            else
            {
                // Without an address, a row is still added, with 0 as the address key and the
                // default address text. The other values fill it the same way as the address row.
                addressServicePositions.Rows.Add(new object[] { p_iAddressServicePositionKey,
                                                                0,
                                                                stAddress,
                                                                p_iPositions,
                                                                p_dConsumePer,
                                                                p_bIsSubtractive,
                                                                stMeterIdDefault,
                                                                stMeterTypeDefault,
                                                                stRouteIdDefault + " - " + iRouteOrderDefault.ToString(),
                                                                dtInstalledToDate,
                                                                boolCompound,
                                                                uniqueKey
                                                                });
            }
            return result;
        }

        /// <summary>
        /// This method renders the AddressServicePosition Grid from data in the datatable that is passed.
        /// </summary>
        /// <param name="p_dgAddressServices">The DynamicGUI object to be added to the page object.</param>
        /// <param name="dtServicePosition">The Datatable having the datain it to be populated to the grid.</param>
        /// <param name="showAddDeleteLink">bool argument indicating whether to show add/delete link or not.</param>
        private Result RenderServicePositionSectionsInGrid(DynamicGUI p_dgAddressServices, DataTable dtServicePosition, bool showAddDeleteLink)
        {
            Result result = Result.Success;

            // Unlike the popup container, this one does not follow the right edge. The page is
            // swapped into the decorated form of its id rather than the raw id.
            UserControlContainer usrServicePositions = new UserControlContainer();
            usrServicePositions.ID = "uccServicePosGrid";
            usrServicePositions.Style.Add("position", "relative");
            usrServicePositions.FollowsBottomEdge = true;
            usrServicePositions.ResizesToContent = true;
            usrServicePositions.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            result += p_dgAddressServices.AddUserContrlContainer(usrServicePositions);

            if (result.IsSuccess)
            {
                // Printing the ServicePos grid.
                CmdSwapView cmdWindObjects;
                result += SwapView(GetDecoratedName(usrServicePositions.ID), PagePath + "/" + m_ADDRESSSERVICEPOSITIONSGRIDPage, out cmdWindObjects);
                if (result.IsSuccess)
                {
                    GroupArea ServicePos = FindControl(m_SERVICEPOSGroupArea) as GroupArea;
                    // The cast requires m_ShowDuplicate to hold a bool in state.
                    // ValidateServiceDefinition writes false on its direct render paths, and only
                    // a true value extends the title.
                    if (ServicePos != null && (bool)GetStateValue(m_ShowDuplicate))
                    {
                        ServicePos.Title += "– Create duplicate address service for each service position";
                    }

                    Grid gdAddressServicePosition = FindControl(m_SERVICEPOSGrid) as Grid;

                    if (gdAddressServicePosition != null)
                    {
                        // The DataTable from BuildAddressServicePositionDataTable is bound as it
                        // is, so its gc-prefixed columns feed the grid.
                        result += gdAddressServicePosition.AddData(dtServicePosition);
                        //this section does not allow the user to add/delete service position manually.
                        //Instead this opens up a popup screen to add the same.
                        if (!showAddDeleteLink)
                        {
                            // CanAdd and CanDelete are only ever switched off here, never on. With
                            // showAddDeleteLink true, the grid keeps whatever the swapped-in page
                            // set.
                            gdAddressServicePosition.CanAdd = false;
                            gdAddressServicePosition.CanDelete = false;
                        }
                    }
                    else
                    {
                        // A missing grid is reported as a not-found control, and the window is not
                        // updated.
                        result += new Result(this, AppletResultCodes.NOTFOUNDControl, ResultSeverity.Error, "Unable to find gaServicePos grouparea in RenderServicePositionSections().");
                    }
                }

                if (result.IsSuccess)
                {
                    // The swap command reaches the window only after the grid has received its
                    // data.
                    result += this.ToWindowObjects(cmdWindObjects);
                }
            }
            return result;
        }
        #endregion
    }
}
