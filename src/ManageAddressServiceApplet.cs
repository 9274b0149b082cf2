/*
 * Event handlers and helpers for a web applet that edits a service attached to an address. The
 * service being edited is an IAddressService kept in CompList under m_ADDRESSSERVICE, and meter
 * lookups use a separate position held there under m_DUMMYADDRESSSERVICEPOSITION. The handlers
 * copy the chosen service options into page controls, lock or unlock the service definition edit
 * boxes, and rebuild the quantity and garbage field section. Every method adds each step's Result
 * into objResult and usually runs the next step only while IsSuccess still holds, so the first
 * failure stops the remaining work. Yes/No replies arrive as object arrays and are matched against
 * the exact strings "Yes" and "No".
 */
#region GSL_generated_code

namespace Welririx.Property
{
	using Welririx.Core;
	using Welririx.Core.Business;
	using Welririx.Security;
	using Welririx.UI.Web.Events;
	using System;
	using System.Web.UI.WebControls;
	using Welririx.UI.Web.Controls;
	using Welririx.Data;
	using Welririx.Data.EntLib;
	using Welririx.Data.Framework;
	using Welririx.Reflection;
    using Welririx.Reflection.Metadata;
    using Welririx.UI.Web;
    using Welririx.UI.Web.Framework;
    using Welririx.Logging;
    using Welririx.Billing;
    using Welririx.UI.Facade.Framework;
    using System.Linq;

    public partial class ManageAddressServiceApplet : InfoViewerApplet
    {
        #region JSON Exposed Messages

        /// <summary>
        /// Re-renders the quantity and garbage field section for the current address service,
        /// passing true as the second argument. If the service is not in CompList, it returns
        /// success without doing anything and, unlike the other handlers, adds no warning.
        /// </summary>
        public Result ReloadAddressServicePosition()
        {
            Result objResult = Result.Success;
            IAddressService objAddressService = CompList.GetByID(ManageAddressServiceApplet.m_ADDRESSSERVICE) as IAddressService;
            if (objAddressService != null)
            {
                #region Render Service Quantity Fields and Garbage Fields Section

                objResult += RenderServiceQtyAndGarbageFieldSection(objAddressService, true);

                #endregion
            }
            return objResult;
        }

        /// <summary>
        /// Handles the answer to the duplicate prompt raised while rendering. It stores the answer
        /// in state under m_ShowDuplicate and then rebuilds the quantity and garbage section,
        /// passing false as the second argument.
        /// </summary>
        public Result OnContinueRenderDuplicate(params Object[] objYesNo)
        {
            Result objResult = Result.Success;

            IAddressService objAddressService = CompList.GetByID(ManageAddressServiceApplet.m_ADDRESSSERVICE) as IAddressService;
            if (objAddressService != null)
            {
                // The match is exact and case-sensitive. An empty argument list, "yes" or "No" all
                // store false, so only the literal "Yes" turns the flag on.
                if (objYesNo.Length > 0 && Converter.CastToString(objYesNo[0]).Equals("Yes"))
                {
                    SaveStateValue(ManageAddressServiceApplet.m_ShowDuplicate, true);
                }
                else
                {
                    SaveStateValue(ManageAddressServiceApplet.m_ShowDuplicate, false);
                }

                #region Render Service Quantity Fields and Garbage Fields Section

                // The state value is saved first so that the render call that follows can see the
                // updated m_ShowDuplicate flag.
                objResult += RenderServiceQtyAndGarbageFieldSection(objAddressService, false);

                #endregion
            }
            else
            {
                objResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Warning, "Null object AddressService in CompList in OnContinueRenderDuplicate().");
            }

            return objResult;
        }

        /// <summary>
        /// Handles the answer to the duplicate prompt raised while saving. Only an exact "Yes" goes
        /// on to SaveAddressService. Any other answer ends the handler with success and saves
        /// nothing.
        /// </summary>
        public Result OnContinueSaveDuplicate(params Object[] objYesNo)
        {
            Result objResult = Result.Success;

            IAddressService objAddressService = CompList.GetByID(ManageAddressServiceApplet.m_ADDRESSSERVICE) as IAddressService;
            if (objAddressService != null)
            {
                if (objYesNo.Length > 0 && Converter.CastToString(objYesNo[0]).Equals("Yes"))
                {
                    objResult += SaveAddressService();
                }
            }
            else
            {
                objResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Warning, "Null object AddressService in CompList in OnContinueSaveDuplicate().");
            }

            return objResult;
        }

        /// <summary>
        /// Fills the meter detail section and the readings grid for the position held in the dummy
        /// address service position. First the address key comes from the address control. Then
        /// meter details are fetched, then route info for register assets only, then the readings
        /// grid is filled, and last the section controls are set. A failure at any step skips the
        /// steps after it, so the section keeps whatever it showed before.
        /// </summary>
        public Result OnClickLoadMeterDetails()
        {
            Result objResult = Result.Success;
            // The suffix of the control that raised the event is handed to
            // PopulateMeterReadingsGrid, which lets that call target the readings grid matching
            // the control.
            String sGridSuffix = this.GetControlIDSuffix(this.VContext.SourceID);
            IAddressServicePosition objAddressServicePosition = CompList.GetByID(ManageAddressServiceApplet.m_DUMMYADDRESSSERVICEPOSITION) as IAddressServicePosition;
            if (objAddressServicePosition != null)
            {
                // These starting values are always replaced, because both variables are out
                // parameters of GetAddressKeyFromAddressControl.
                int iAddressKey = 1;
                int iAddressLength = NullDefault.IntDefault;

                objResult += this.GetAddressKeyFromAddressControl(out iAddressKey, out iAddressLength);

                if (objResult.IsSuccess)
                {
                    // Details are loaded only when there is a real address, some address text
                    // and a positive position. In every other case the section is blanked and the
                    // readings grid is emptied, so values from a previously chosen meter do not
                    // remain on screen.
                    if (iAddressKey > 1 && iAddressLength > NullDefault.IntDefault && objAddressServicePosition.Position > 0)
                    {
                        // The key is written back into the dummy position so that the meter lookup
                        // below and the route lookup both read the same address.
                        objAddressServicePosition.Address.AddressKey = iAddressKey;

                        String sMeterID = NullDefault.StringDefault;
                        String sMeterType = NullDefault.StringDefault;
                        DateTime dtInstallDate = NullDefault.DateTimeDefault;
                        String sRouteID = NullDefault.StringDefault;
                        int iRouteSeq = NullDefault.IntDefault;
                        Boolean bIsCompoundDualMeter = false;
                        int iAssetKey = NullDefault.IntDefault;

                        // If this lookup fails, the route lookup, the grid fill and
                        // SetMeterDetailSectionControlsValue are all skipped, because each of them
                        // is gated on IsSuccess.
                        objResult += this.GetMeterDetails(objAddressServicePosition.AssetType, objAddressServicePosition.Position, objAddressServicePosition.Address.AddressKey, out sMeterID,
                                         out sMeterType, out dtInstallDate, out bIsCompoundDualMeter, out iAssetKey);

                        if (objResult.IsSuccess)
                        {
                            // A route ID and sequence number exist only for register assets.
                            // For other asset types they keep their defaults when the section is
                            // filled.
                            if (objAddressServicePosition.AssetType.Equals(ServiceDefinitionAssetType.Register))
                            {
                                objResult += this.GetRouteAddressInfo(objAddressServicePosition.Address.AddressKey, objAddressServicePosition.Position, out sRouteID, out iRouteSeq);
                            }

                            if (objResult.IsSuccess)
                            {
                                // The grid fill uses the meter type, install date and asset key
                                // that GetMeterDetails just returned.
                                objResult += this.PopulateMeterReadingsGrid(objAddressServicePosition.AssetType, sMeterType, dtInstallDate, iAssetKey, sGridSuffix);
                            }
                        }

                        if (objResult.IsSuccess)
                        {
                            // When the asset is not a register, sRouteID and iRouteSeq still hold
                            // their NullDefault values here, so those controls show defaults.
                            objResult += this.SetMeterDetailSectionControlsValue(sMeterID, sMeterType, dtInstallDate, sRouteID, iRouteSeq);
                        }
                    }
                    else
                    {
                        // The section is blanked with default values and a route sequence of 0.
                        // The readings grid is then cleared and refreshed so that it shows no
                        // rows.
                        objResult += this.SetMeterDetailSectionControlsValue(NullDefault.StringDefault, NullDefault.StringDefault, NullDefault.DateTimeDefault, NullDefault.StringDefault, 0);

                        if (objResult.IsSuccess)
                        {
                            // The grid is found by a partial control name. A missing grid gives a
                            // warning instead of an exception.
                            GridState objReadingGridState = this.GetControlValueContaining(ManageAddressServiceApplet.m_READINGSGrid) as GridState;
                            if (objReadingGridState != null)
                            {
                                if (objResult.IsSuccess)
                                {
                                    objResult += objReadingGridState.ClearData();
                                    if (objResult.IsSuccess)
                                    {
                                        objResult += objReadingGridState.Refresh(true);
                                    }
                                }
                            }

                            else
                            {
                                objResult += new Result(this, AppletResultCodes.NOTFOUNDControl, ResultSeverity.Warning, "Unable to find gsReadings GridState in OnClickLoadMeterDetails()."); ;
                            }
                        }
                    }
                }
            }
            else
            {
                objResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Warning, "Null object AddressServicePosition in CompList in OnClickLoadMeterDetails().");
            }

            return objResult;
        }

        /// <summary>
        /// Keeps the tenant checkbox tied to the owner checkbox that raised the event. While owner
        /// is checked, tenant can be changed. While owner is unchecked, tenant is forced off and
        /// locked. OnClickLoadOrEditServiceDefinition and ReLoadAddressService apply the same rule.
        /// </summary>
        public Result OnCheckBoxForOwner()
        {
            Result objResult = Result.Success;
            Object objValue = null;

            objValue = this.GetControlValueContaining(this.VContext.SourceID);

            if (objValue != null)
            {
                // The control value is cast directly to Boolean, so the source control must return
                // a Boolean. Any other non-null value throws.
                Boolean bForOwner = (Boolean)objValue;
                if (bForOwner)
                {
                    objResult += this.Page.AddCommand(new CmdSetControlAttribute(m_ForTenantCheckBox, "enabled", true));
                }
                else
                {
                    // Tenant is unchecked before it is disabled, so a locked tenant box never
                    // stays checked.
                    objResult += this.Page.AddCommand(new CmdSetControlAttribute(m_ForTenantCheckBox, "checked", false));
                    objResult += this.Page.AddCommand(new CmdSetControlAttribute(m_ForTenantCheckBox, "enabled", false));
                }
            }
            else
            {
                objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Warning, "Unable to get check box value in OnCheckBoxForOwner()."); ;
            }

            return objResult;
        }

        /// <summary>
        /// Switches a new address service between its Load and Edit states, with the label text
        /// marking the current state. On "LOAD", the chosen service definition is validated, its
        /// options are copied into the controls, the label becomes "Edit" and the definition boxes
        /// are locked. On any other label text, the label becomes "Load", the quantity and garbage
        /// fields and the positions are discarded, and the boxes are unlocked.
        /// </summary>
        public Result OnClickLoadOrEditServiceDefinition()
        {
            Result objResult = Result.Success;

            IAddressService objAddressService = CompList.GetByID(ManageAddressServiceApplet.m_ADDRESSSERVICE) as IAddressService;

            if (objAddressService != null)
            {
                // Only services whose AddressServiceKey is 1 or less are handled, which is the
                // convention used for records that are not saved yet. A saved service leaves this
                // handler with nothing changed.
                if (objAddressService.AddressServiceKey <= 1)
                {
                    // The label's current text is what the button acts on. A null label, or one
                    // that is only whitespace, does nothing.
                    String sLoadOrEdit = Converter.CastToString(this.GetControlValueContaining(ManageAddressServiceApplet.m_LOADOREDITSERVICELabel));

                    if (sLoadOrEdit != null && sLoadOrEdit.Trim().Length > NullDefault.IntDefault)
                    {
                        // Case is ignored here, so "Load" and "LOAD" both take the load path.
                        // Every other non-blank text, such as "Edit", takes the reset path.
                        if (sLoadOrEdit.ToUpper().Equals("LOAD"))
                        {
                            // Nothing can be loaded until a service is picked. If none is picked,
                            // a required-service message is shown against the service edit box.
                            if (!objAddressService.ServiceOptions.ServiceDefinition.Service.Equals(NullDefault.StringDefault))
                            {
                                Boolean bValidate = true;
                                // bValidate is an out value. When validation succeeds but returns
                                // false, the handler ends quietly and leaves the label and
                                // controls as they were.
                                objResult += this.ValidateServiceDefinition(objAddressService, out bValidate);

                                if (objResult.IsSuccess)
                                {
                                    if (bValidate)
                                    {
                                        // The label is flipped first, so the next click on it runs
                                        // the reset path.
                                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_LOADOREDITSERVICELabel, "Edit");
                                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_SERVICETYPEEditBox, Converter.CastToString(objAddressService.ServiceOptions.ServiceType));
                                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_AVAILABILITYEditBox, Converter.CastToString(objAddressService.ServiceOptions.Availability));
                                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_ASSETEditBox, Converter.CastToString(objAddressService.ServiceOptions.AssetType));
                                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_SERVICECLASS1EditBox, objAddressService.ServiceOptions.ServiceClass1.Code);
                                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_SERVICECLASS2EditBox, objAddressService.ServiceOptions.ServiceClass2.Code);
                                        // Move-in instructions are cleared on load. The service
                                        // options supply no value for them, unlike
                                        // ReLoadAddressService, which restores the saved text.
                                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_MOVEININST, NullDefault.StringDefault);

                                        if (objResult.IsSuccess)
                                        {
                                            objResult += this.SetControlAttribute(ManageAddressServiceApplet.m_ForBuilderCheckBox, "checked", objAddressService.ServiceOptions.IsForBuilders);
                                            objResult += this.SetControlAttribute(ManageAddressServiceApplet.m_ForOwnerCheckBox, "checked", objAddressService.ServiceOptions.IsForOwners);
                                            objResult += this.SetControlAttribute(ManageAddressServiceApplet.m_ForTenantCheckBox, "checked", objAddressService.ServiceOptions.IsForTenants);

                                            // The tenant box is enabled only when the options are
                                            // for owners. Otherwise it is unchecked and disabled.
                                            // This is the same rule OnCheckBoxForOwner applies.
                                            if (objAddressService.ServiceOptions.IsForOwners)
                                            {
                                                objResult += this.Page.AddCommand(new CmdSetControlAttribute(ManageAddressServiceApplet.m_ForTenantCheckBox, "enabled", true));
                                            }
                                            else
                                            {
                                                objResult += this.Page.AddCommand(new CmdSetControlAttribute(ManageAddressServiceApplet.m_ForTenantCheckBox, "checked", false));
                                                objResult += this.Page.AddCommand(new CmdSetControlAttribute(ManageAddressServiceApplet.m_ForTenantCheckBox, "enabled", false));
                                            }
                                        }

                                        if (objResult.IsSuccess)
                                        {
                                            // Visibility is set before values are written, so only
                                            // the percentage box that suits the service type is
                                            // shown when it is filled.
                                            objResult += SetImperviousConsumptionBillableVisibility(objAddressService);

                                            if (objResult.IsSuccess)
                                            {

                                                // Consumption services show the consumption
                                                // percentage from the options. Other services show
                                                // 100 in the impervious area box when only
                                                // impervious area is billed, and 0 otherwise.
                                                if (objAddressService.ServiceOptions.ServiceType.Equals(ServiceDefinitionType.Consumption))
                                                {
                                                    objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_CONSUMPTIONBILLABLEEditBox, objAddressService.ServiceOptions.ConsumptionPercentage);
                                                }
                                                else if (objAddressService.ServiceOptions.IsBillImperviousAreaOnly)
                                                {
                                                    objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_IMPERVIOUSAREAEditBox, 100);
                                                }
                                                else
                                                {
                                                    objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_IMPERVIOUSAREAEditBox, 0);
                                                }
                                            }
                                        }

                                        if (objResult.IsSuccess)
                                        {
                                            // Passing false locks the service, district and
                                            // account class boxes, so the loaded definition cannot
                                            // change under the rendered fields.
                                            objResult += this.DisableServiceDefEditBoxes(false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                objResult += this.DisplayMessage(ManageAddressServiceApplet.m_REQUIREDSERVICE, ManageAddressServiceApplet.m_SERVICEEditBox, NullDefault.StringDefault);
                            }
                        }
                        else
                        {
                            // Reset path. The label goes back to "Load" and the garbage and
                            // quantity fields built for the old definition are cleared.
                            objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_LOADOREDITSERVICELabel, "Load");
                            objResult += objAddressService.AddressGarbageFields.Clear();
                            objResult += objAddressService.AddressQuantityFields.Clear();

                            if (objResult.IsSuccess)
                            {
                                // Positions are removed from CompList only after both clears
                                // succeed, so a failed clear leaves the positions in place.
                                objResult += this.RemoveAddressServicePositionsFromCompList(objAddressService);
                            }

                            if (objResult.IsSuccess)
                            {
                                // Passing true unlocks the definition boxes so a different service
                                // can be picked.
                                objResult += this.DisableServiceDefEditBoxes(true);
                            }
                        }
                    }
                }
            }
            else
            {
                objResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Warning, "Null object AddressService in CompList in OnClickLoadOrEditServiceDefinition().");
            }

            return objResult;
        }

        /// <summary>
        /// Discards the quantity and garbage fields of the current address service and removes its
        /// positions from CompList, which are the same steps as the reset path of
        /// OnClickLoadOrEditServiceDefinition. It leaves the label and the edit box states alone.
        /// </summary>
        private Result RefreshAddressService()
        {
            Result objResult = Result.Success;
            IAddressService objAddressService = CompList.GetByID(ManageAddressServiceApplet.m_ADDRESSSERVICE) as IAddressService;

            if (objAddressService != null)
            {
                //Clearing Service Qty and Garbage Fields
                objResult += objAddressService.AddressGarbageFields.Clear();
                objResult += objAddressService.AddressQuantityFields.Clear();

                //Removing AddressServicePositions to start fresh
                if (objResult.IsSuccess)
                {
                    // This call runs only when both clears above succeeded.
                    objResult += this.RemoveAddressServicePositionsFromCompList(objAddressService);
                }
            }

            else
            {
                objResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Warning, "Null object AddressService in CompList in OnClickLoadOrEditServiceDefinition().");
            }
            return objResult;
        }

        /// <summary>
        /// Fills every service definition control from an existing address service.
        /// objAddressService must not be null because it is used without a check. Service class,
        /// move-in instructions, the builder/owner/tenant flags and both percentages are read from
        /// the address service itself, not from its ServiceOptions, so saved overrides are shown.
        /// </summary>
        private Result ReLoadAddressService(IAddressService objAddressService)
        {
            Result objResult = Result.Success;

            // When no service definition is set, no control is written and a required-service
            // message is shown against the service edit box.
            if (!objAddressService.ServiceOptions.ServiceDefinition.Service.Equals(NullDefault.StringDefault))
            {
                // Unlike the load path of OnClickLoadOrEditServiceDefinition, this also fills the
                // service, district and account class boxes.
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_SERVICEEditBox, Converter.CastToString(objAddressService.ServiceOptions.ServiceDefinition.Service));
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_DISTRICTEditBox, Converter.CastToString(objAddressService.ServiceOptions.ServiceDistrict.Code));
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_ACCOUNTCLASSEditBox, Converter.CastToString(objAddressService.ServiceOptions.Class.Code));
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_SERVICETYPEEditBox, Converter.CastToString(objAddressService.ServiceOptions.ServiceType));
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_AVAILABILITYEditBox, Converter.CastToString(objAddressService.ServiceOptions.Availability));
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_ASSETEditBox, Converter.CastToString(objAddressService.ServiceOptions.AssetType));
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_SERVICECLASS1EditBox, objAddressService.ServiceClass1.Code);
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_SERVICECLASS2EditBox, objAddressService.ServiceClass2.Code);
                objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_MOVEININST, objAddressService.MoveInInstructions);

                if (objResult.IsSuccess)
                {
                    objResult += this.SetControlAttribute(ManageAddressServiceApplet.m_ForBuilderCheckBox, "checked", objAddressService.IsForBuilders);
                    objResult += this.SetControlAttribute(ManageAddressServiceApplet.m_ForOwnerCheckBox, "checked", objAddressService.IsForOwners);
                    objResult += this.SetControlAttribute(ManageAddressServiceApplet.m_ForTenantCheckBox, "checked", objAddressService.IsForTenants);

                    // Applies the same tenant rule as OnCheckBoxForOwner, here driven by the saved
                    // owner flag.
                    if (objAddressService.IsForOwners)
                    {
                        objResult += this.Page.AddCommand(new CmdSetControlAttribute(ManageAddressServiceApplet.m_ForTenantCheckBox, "enabled", true));
                    }
                    else
                    {
                        objResult += this.Page.AddCommand(new CmdSetControlAttribute(ManageAddressServiceApplet.m_ForTenantCheckBox, "checked", false));
                        objResult += this.Page.AddCommand(new CmdSetControlAttribute(ManageAddressServiceApplet.m_ForTenantCheckBox, "enabled", false));
                    }
                }

                if (objResult.IsSuccess)
                {
                    // Non-consumption services show the stored ImperviousPercentage as it is,
                    // instead of the 100/0 choice made on first load.
                    if (objAddressService.ServiceOptions.ServiceType.Equals(ServiceDefinitionType.Consumption))
                    {
                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_CONSUMPTIONBILLABLEEditBox, objAddressService.ConsumptionPercentage);
                    }
                    else
                    {
                        objResult += this.SetControlValueContaining(ManageAddressServiceApplet.m_IMPERVIOUSAREAEditBox, objAddressService.ImperviousPercentage);
                    }
                }              
            }
            else
            {
                objResult += this.DisplayMessage(ManageAddressServiceApplet.m_REQUIREDSERVICE, ManageAddressServiceApplet.m_SERVICEEditBox, NullDefault.StringDefault);
            }
            
            return objResult;
        } 

        /// <summary>
        /// Opens the service definition picker as a child applet with the argument "Address".
        /// OnSelectServiceDefinition is registered as its callback. A failure to open adds a
        /// second, applet-level warning.
        /// </summary>
        public Result OnClickPopupServiceDefinition()
        {
            Result objResult = Result.Success;

            objResult += this.CallChildApplet(ManageAddressServiceApplet.m_MANAGESERVICEDEFINITIONAPPLETMoniker, new EventDelegate(this.OnSelectServiceDefinition), "Address");

            if (!objResult.IsSuccess)
            {
                objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Warning, "Unable to perform operation in OnClickPopupServiceDefinition().");
            }

            return objResult;
        }

        /// <summary>
        /// Runs page validation first. When it fails, the handler returns success without saving
        /// and leaves the validation feedback to the page. Otherwise the duplicate check decides
        /// how saving goes on.
        /// </summary>
        public Result OnSaveAddressService()
        {
            Result objResult = Result.Success;

            if (this.ValidatePageControls())
            {
                objResult += this.CheckDuplicateBeforeSave();
            }

            return objResult;
        }

        /// <summary>
        /// Passes the Yes/No reply on as the flag of SaveAndCloseAddressService. "Yes" passes true
        /// and "No" passes false. Any other reply, or no argument at all, returns success and saves
        /// nothing.
        /// </summary>
        public Result OnContinueSaveAddressService(params Object[] objYesNo)
        {
            Result objResult = Result.Success;

            if (objYesNo.Length > 0)
            {
                if (Converter.CastToString(objYesNo[0]).Equals("Yes"))
                {
                    objResult += this.SaveAndCloseAddressService(true);
                }
                else if (Converter.CastToString(objYesNo[0]).Equals("No"))
                {
                    objResult += this.SaveAndCloseAddressService(false);
                }
            }

            return objResult;
        }

        /// <summary>
        /// Callback from the service definition picker. The first argument is read as a service
        /// options key and loaded into the current service's ServiceOptions. No controls are
        /// updated here.
        /// </summary>
        public Result OnSelectServiceDefinition(params Object[] p_objServiceOption)
        {
            Result objResult = Result.Success;

            // A null or empty argument array, such as a closed picker that returned nothing, is a
            // no-op that returns success.
            if (p_objServiceOption != null && p_objServiceOption.Length > 0)
            {
                IAddressService objAddressService = CompList.GetByID(ManageAddressServiceApplet.m_ADDRESSSERVICE) as IAddressService;

                if (objAddressService != null)
                {
                    // The key is set on the existing ServiceOptions object, which is then
                    // reloaded, so other code that holds a reference to it sees the new
                    // definition.
                    objAddressService.ServiceOptions.ServiceOptionsKey = Converter.CastToInt(p_objServiceOption[0]);
                    objResult += objAddressService.ServiceOptions.LoadByKey();

                    if (!objResult.IsSuccess)
                    {
                        objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Warning, "Unable to load ServiceOption in OnSelectServiceDefinition().");

                    }
                }
                else
                {
                    objResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Warning, "Null object AddressService in Complist in OnSelectServiceDefinition().");
                }
            }

            return objResult;
        }

        /// <summary>
        /// Runs validation on service field 1 when its text changes. The billable flag and quantity
        /// are passed in only because ValidateServiceFieldValues needs them, and their results are
        /// not used here.
        /// </summary>
        public Result OnTextChangeServiceField1()
        {
            Result objResult = Result.Success;

            Boolean bIsServiceQtyBillable = true;
            double dBillableQty = NullDefault.DoubleDefault;

            objResult += this.ValidateServiceFieldValues(1, ref bIsServiceQtyBillable, ref dBillableQty);

            if (!objResult.IsSuccess)
            {
                objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Warning, "Unable to perform operation in OnTextChangeServiceField1().");
            }

            return objResult;
        }

        /// <summary>
        /// Same as OnTextChangeServiceField1, for service field 2.
        /// </summary>
        public Result OnTextChangeServiceField2()
        {
            Result objResult = Result.Success;

            double dBillableQty = NullDefault.DoubleDefault;
            Boolean bIsServiceQtyBillable = true;

            objResult += this.ValidateServiceFieldValues(2, ref bIsServiceQtyBillable, ref dBillableQty);

            if (!objResult.IsSuccess)
            {
                objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Warning, "Unable to perform operation in OnTextChangeServiceField2().");
            }

            return objResult;
        }

        /// <summary>
        /// Same as OnTextChangeServiceField1, for service field 3.
        /// </summary>
        public Result OnTextChangeServiceField3()
        {
            Result objResult = Result.Success;

            double dBillableQty = NullDefault.DoubleDefault;
            Boolean bIsServiceQtyBillable = true;

            objResult += this.ValidateServiceFieldValues(3, ref bIsServiceQtyBillable, ref dBillableQty);

            if (!objResult.IsSuccess)
            {
                objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Warning, "Unable to perform operation in OnTextChangeServiceField3().");
            }

            return objResult;
        }
        #endregion JSON Exposed Messages

        #region Commands/Private Members

        /// <summary>
        /// Looks for p_dValueToCompare among the allowed values using exact double equality. On a
        /// match it sets p_bValidValue to true. It never sets false, so the caller must start it as
        /// false. p_sValueToSelect gathers the values seen before a match, or every value when
        /// there is no match, as a comma-separated list.
        /// </summary>
        private Result CheckServiceFieldValue(IServiceFieldValueCollection p_objServiceFieldValues, double p_dValueToCompare, ref Boolean p_bValidValue, ref String p_sValueToSelect)
        {
            Result objResult = Result.Success;

            // The loop stops at the first match. Values after the matching one are never added to
            // the list.
            foreach (IServiceFieldValue objServiceFieldValue in p_objServiceFieldValues)
            {
                if (objServiceFieldValue.Value == p_dValueToCompare)
                {
                    p_bValidValue = true;
                    break;
                }

                // Each value is followed by ", ". Example: for allowed values 10, 20, 30 and an
                // input of 25, no match is found and the string becomes "10, 20, 30, ".
                p_sValueToSelect = p_sValueToSelect + Converter.CastToString(objServiceFieldValue.Value) + ", ";
            }

            if (p_sValueToSelect != NullDefault.StringDefault)
            {
                p_sValueToSelect = p_sValueToSelect.Trim();
                // Trimming removes the trailing space and Remove drops the final comma. In the
                // example, "10, 20, 30, " becomes "10, 20, 30,", which becomes "10, 20, 30".
                p_sValueToSelect = p_sValueToSelect.Remove(p_sValueToSelect.Length - 1, 1);
            }

            return objResult;
        }

        /// <summary>
        /// Builds one input per configured service field, up to three, in p_dgAddressServices. A
        /// field counts as configured when its ServiceFieldKey is above 1. A saved address service
        /// fills the inputs with its stored values, and a new one uses each field's default value.
        /// When none of the three is configured, a single " None" label is added.
        /// </summary>
        private Result CreateServiceField(DynamicGUI p_dgAddressServices)
        {
            Result objResult = Result.Success;

            IAddressService objAddressService = CompList.GetByID(ManageAddressServiceApplet.m_ADDRESSSERVICE) as IAddressService;

            if (objAddressService != null)
            {
                int heightSize = NullDefault.IntDefault;
                int seqNo = NullDefault.IntDefault;

                // The same height from GetLengthForServiceField is used for every field, so the
                // fields render at matching sizes.
                objResult += this.GetLengthForServiceField(objAddressService.ServiceOptions, ref heightSize);

                if (objResult.IsSuccess)
                {
                    if (objAddressService.ServiceOptions.ServiceField1.ServiceFieldKey > 1)
                    {
                        // AddressServiceKey above 1 marks a saved record, whose own ServiceField
                        // values are shown instead of the definition's defaults.
                        if (objAddressService.AddressServiceKey > 1)
                        {
                            objResult += this.LoadServiceField(p_dgAddressServices, 1, objAddressService.ServiceOptions.ServiceField1.Title,
                            Converter.CastToString(objAddressService.ServiceField1Value), heightSize, seqNo);
                        }
                        else
                        {
                            objResult += this.LoadServiceField(p_dgAddressServices, 1, objAddressService.ServiceOptions.ServiceField1.Title,
                                            Converter.CastToString(objAddressService.ServiceOptions.ServiceField1.DefaultValue), heightSize, seqNo);
                        }
                        // seqNo goes up only for fields that were actually added, so the sequence
                        // has no gaps. Example: with only fields 2 and 3 configured, field 2 takes
                        // the starting value and field 3 the next one.
                        seqNo++;
                    }
                }

                if (objResult.IsSuccess)
                {
                    if (objAddressService.ServiceOptions.ServiceField2.ServiceFieldKey > 1)
                    {
                        if (objAddressService.AddressServiceKey > 1)
                        {
                            objResult += this.LoadServiceField(p_dgAddressServices, 2, objAddressService.ServiceOptions.ServiceField2.Title,
                            Converter.CastToString(objAddressService.ServiceField2Value), heightSize, seqNo);
                        }
                        else
                        {
                            objResult += this.LoadServiceField(p_dgAddressServices, 2, objAddressService.ServiceOptions.ServiceField2.Title,
                                            Converter.CastToString(objAddressService.ServiceOptions.ServiceField2.DefaultValue), heightSize, seqNo);
                        }
                        seqNo++;
                    }
                }

                // Field 3 is last, so seqNo is not increased after it.
                if (objResult.IsSuccess)
                {
                    if (objAddressService.ServiceOptions.ServiceField3.ServiceFieldKey > 1)
                    {
                        if (objAddressService.AddressServiceKey > 1)
                        {
                            objResult += this.LoadServiceField(p_dgAddressServices, 3, objAddressService.ServiceOptions.ServiceField3.Title,
                            Converter.CastToString(objAddressService.ServiceField3Value), heightSize, seqNo);
                        }
                        else
                        {
                            objResult += this.LoadServiceField(p_dgAddressServices, 3, objAddressService.ServiceOptions.ServiceField3.Title,
                                            Converter.CastToString(objAddressService.ServiceOptions.ServiceField3.DefaultValue), heightSize, seqNo);
                        }
                    }
                }

                if (objResult.IsSuccess)
                {
                    // The placeholder is added only when every field key is 1 or less, which is
                    // exactly the case where no LoadServiceField call ran above.
                    if (objAddressService.ServiceOptions.ServiceField1.ServiceFieldKey <= 1 &&
                        objAddressService.ServiceOptions.ServiceField2.ServiceFieldKey <= 1 &&
                        objAddressService.ServiceOptions.ServiceField3.ServiceFieldKey <= 1)
                    {
                        objResult += p_dgAddressServices.AddTextTemplate("ttServiceField", "{0}", 100, true);
                        p_dgAddressServices.SetParent("ttServiceField");
                        objResult += p_dgAddressServices.AddLabel("lblNone", " None");
                    }
                }

            }
            else
            {
                objResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Warning, "Null object AddressService from CompList in CreateServiceField().");
            }

            return objResult;
        }

        /// <summary>
        /// Despite its name, this method sets Enabled to p_bIsEnabled on the service, district and
        /// account class boxes, so passing true enables them and false disables them.
        /// </summary>
        private Result DisableServiceDefEditBoxes(Boolean p_bIsEnabled)
        {
            Result objResult = Result.Success;
            // When the box exists as a server control, its Enabled property is set directly. When
            // it is not found, the attribute is sent under the decorated control name instead.
            EditBox objServiceEditBox = base.FindControl(m_SERVICEEditBox) as EditBox;
            if (objServiceEditBox != null)
            {
                objServiceEditBox.Enabled = p_bIsEnabled;
            }
            else
            {
                objResult += this.SetControlAttribute(this.GetDecoratedName(m_SERVICEEditBox), "enabled", p_bIsEnabled);
            }

            EditBox objDistrictEditBox = base.FindControl(m_DISTRICTEditBox) as EditBox;
            if (objDistrictEditBox != null)
            {
                objDistrictEditBox.Enabled = p_bIsEnabled;
            }
            else
            {
                objResult += this.SetControlAttribute(this.GetDecoratedName(m_DISTRICTEditBox), "enabled", p_bIsEnabled);
            }

            EditBox objAccountClassEditBox = base.FindControl(m_ACCOUNTCLASSEditBox) as EditBox;
            if (objAccountClassEditBox != null)
            {
                objAccountClassEditBox.Enabled = p_bIsEnabled;
            }
            else
            {
                objResult += this.SetControlAttribute(this.GetDecoratedName(m_ACCOUNTCLASSEditBox), "enabled", p_bIsEnabled);
            }

            return objResult;
        }

        #endregion Commands/Private Members
    }

}

#endregion GSL_generated_code
