/*
 * Builds and drives the address service form for an applet that edits one address service.
 * RenderAddressService reads the service from CompList, loads it, and picks one of two paths. An
 * existing service, with a key above 1, gets rebound option controls, reset form state and the
 * quantity and garbage sections. A new service only loads its address and hides two edit boxes.
 * The width helpers, LoadServiceField and the item value lookups feed the dynamic layout, and
 * GetMaxPosition caches a position lookup in applet state. Each step adds to a Result with += and
 * most later steps run only while IsSuccess holds.
 */
namespace Welririx.Property
{
    using System;
    using System.Collections;
    using Welririx.AssetManagement;
    using Welririx.Billing;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.UI.Web;
    using Welririx.UI.Web.Controls;

    public partial class ManageAddressServiceApplet : InfoViewerApplet
    {
        /// <summary>
        /// This method shows a message box which requires acknowledgment
        /// </summary>
        /// <param name="p_sMsgID">Message text identifier</param>
        /// <param name="p_strControlID">Control identifier</param>
        /// <param name="p_sMessageValues">Value formatted into the message text</param>
        private Result DisplayMessage(string p_sMsgID, string p_strControlID, string p_sMessageValues)
        {
            // The message starts as the identifier itself and is then replaced by the localized
            // text that LoadLocalString finds for that identifier.
            Result oResult = Result.Success;
            string sMessage = p_sMsgID;
            oResult += ServerApplication.Strings.LoadLocalString(ref sMessage, this, p_sMsgID);

            if (oResult.IsSuccess)
            {
                // A real control identifier sends the text to that control as a validation
                // message. The default value means no control, so the text goes to a modal box
                // instead.
                if (!p_strControlID.Equals(NullDefault.StringDefault))
                {
                    // The string.Format call fills one placeholder with p_sMessageValues. It runs
                    // only when a value was passed.
                    if (!(p_sMessageValues.Equals(NullDefault.StringDefault)))
                    {
                        sMessage = string.Format(sMessage, p_sMessageValues);
                    }

                    // The message is attached to the control as a page command, so no separate
                    // message box is opened on this path.
                    oResult += Page.AddCommand(new CmdSetValidationMsg(p_strControlID, sMessage));
                }
                else
                {
                    string sTitle = NullDefault.StringDefault;
                    // The window title is loaded only on the message box path. If the load fails,
                    // the else branch below is skipped and no box is shown.
                    oResult += ServerApplication.Strings.LoadLocalString(ref sTitle, this, m_ADDRESSSERVICEWINDOWtitle);

                    if (oResult.IsSuccess)
                    {
                        // A title that is null or not longer than NullDefault.IntDefault is
                        // treated as a failed load and reported as an error.
                        if (sTitle != null && sTitle.Length > NullDefault.IntDefault)
                        {
                            if (!p_sMessageValues.Equals(NullDefault.StringDefault))
                            {
                                sMessage = string.Format(sMessage, p_sMessageValues);
                            }

                            // These three identifiers (duplicate position, invalid address and
                            // required address) always use the fixed "Service Position" title.
                            // Every other identifier uses the localized window title.
                            if (p_sMsgID.Equals(m_DUPLICATEPOSITIONATADDRESS)
                                || p_sMsgID.Equals(m_INVALIDADDRESS)
                                || p_sMsgID.Equals(m_REQUIREDADDRESS))
                            {
                                oResult += OpenMessageBox(sMessage, CmdShowMessageBox.MessageBoxType.OKOnly, 
                                                        "Service Position", "");
                            }
                            else
                            {
                                oResult += OpenMessageBox(sMessage, CmdShowMessageBox.MessageBoxType.OKOnly,
                                                        sTitle, "");
                            }                            
                        }
                        else
                        {
                            // This error is added to whatever LoadLocalString returned, so the
                            // caller sees both.
                            oResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error,
                                "Unable to load title from resource file in DisplayMessage().");
                        }
                    }
                }
            }

            return oResult;
        }

        /// <summary>
        /// Reads the quantity stored at the address for one garbage item within one garbage field.
        /// If no entry exists, it creates one and adds it to the matching field of the service. In
        /// that case the ref value is left as the caller passed it.
        /// </summary>
        private Result GetAddressGarbageItemValue(int p_iGarbageItemKey, ref int p_iGarbageItemValue,
            IAddressGarbageField p_objAddressGarbageField, int p_iGarbageFieldKey, IAddressService p_objAddressService)
        {
            Result oResult = Result.Success;
            bool bGarbageItemValueFound = false;

            foreach (IAddressGarbageItem oItem in p_objAddressGarbageField.AddressGarbageItems)
            {
                // The search stops at the first item whose GarbageItemKey matches, so with
                // duplicates only the first one's QuantityAtAddress is returned.
                if (oItem.GarbageItem.GarbageItemKey == p_iGarbageItemKey)
                {
                    p_iGarbageItemValue = oItem.QuantityAtAddress;
                    bGarbageItemValueFound = true;
                    break;
                }
            }

            if (!bGarbageItemValueFound)
            {
                // The new item is created through the component moniker for the current user. Only
                // its GarbageItemKey is set here.
                IAddressGarbageItem objAddressGarbageItem =  NewComponent(m_ADDRESSGARBAGEITEMMoniker,
                  base.CurrentUser) as IAddressGarbageItem;

                if (objAddressGarbageItem != null)
                {
                    objAddressGarbageItem.GarbageItem.GarbageItemKey = p_iGarbageItemKey;

                    // The new item is added to the field of p_objAddressService whose key equals
                    // p_iGarbageFieldKey, not to p_objAddressGarbageField. If no field matches,
                    // nothing is added and no error is raised.
                    foreach (IAddressGarbageField oItem in p_objAddressService.AddressGarbageFields)
                    {
                        if (oItem.GarbageField.GarbageFieldKey == p_iGarbageFieldKey)
                        {
                            oResult += oItem.AddressGarbageItems.Add(
                            objAddressGarbageItem);

                            break;
                        }
                    }
                }
                else
                {
                    oResult += new Result(this, NullDefault.IntDefault, ResultSeverity.Error,
                        "Unable to create AddressGarbageItem object in GetAddressGarbageItemValue().");
                }
            }

            return oResult;
        }

        /// <summary>
        /// Works like GetAddressGarbageItemValue but for quantity items. It also adds a guard: a
        /// key not above NullDefault.IntDefault skips both the lookup and the creation, and returns
        /// success with the ref value unchanged.
        /// </summary>
        private Result GetAddressQuantityItemValue(int p_iQuantityItemKey, ref int p_iQuantityItemValue,
            IAddressQuantityField p_objAddressQtyField, int p_iQtyFieldKey, IAddressService p_objAddressService)
        {
            Result oResult = Result.Success;
            bool bQuantityItemValueFound = false;

            if (p_iQuantityItemKey > NullDefault.IntDefault)
            {
                foreach (IAddressQuantityItem oQtyItem in p_objAddressQtyField.AddressQuantityItems)
                {
                    if (oQtyItem.QuantityItem.QuantityItemKey == p_iQuantityItemKey)
                    {
                        p_iQuantityItemValue = oQtyItem.QuantityAtAddress;
                        bQuantityItemValueFound = true;
                        break;
                    }	
                }    				

                if (!bQuantityItemValueFound)
                {
                    // Reached only when no existing quantity item carries the key. The created
                    // item gets just its QuantityItemKey before being added.
                    IAddressQuantityItem addressQtyItem =  NewComponent(m_ADDRESSQUANTITYITEMMoniker,
                      base.CurrentUser) as IAddressQuantityItem;

                    if (addressQtyItem != null)
                    {
                        addressQtyItem.QuantityItem.QuantityItemKey = p_iQuantityItemKey;

                        // The target field is picked by p_iQtyFieldKey from the service's own
                        // collection. A missing match silently adds nothing.
                        foreach (IAddressQuantityField oQtyField in p_objAddressService.AddressQuantityFields)
                        {
                            if (oQtyField.QuantityField.QuantityFieldKey == p_iQtyFieldKey)
                            {
                                oResult += oQtyField.AddressQuantityItems.Add(
                                addressQtyItem);

                                break;
                            }
                        }
                    }
                    else
                    {
                        oResult += new Result(this, NullDefault.IntDefault, ResultSeverity.Error,
                            "Unable to create AddressQtyItem object in GetAddressQuantityItemValue().");
                    }
                }
            }			

            return oResult;
        }

        /// <summary>
        /// Widens two running column widths passed by ref: one for garbage field captions and one
        /// for item capacity text. Each value only grows, so the caller's starting values act as
        /// minimums.
        /// </summary>
        private Result GetLengthForGarbageField(IGarbageFieldCollection p_objGarbageFields,
            ref int p_iGarbageFieldLength, ref int p_iGarbageItemLength)
        {
            Result oResult = Result.Success;

            foreach (IGarbageField objGarbageField in p_objGarbageFields)
            {
                // A caption is measured as title, " - " and description. When it is wider than the
                // current width, 20 is added as padding. Example: title 6 and description 10 give
                // 19, which beats 0 and stores 39. A later field of 25 then does not replace it,
                // because the comparison is made against the padded value.
                if ((objGarbageField.Title.Length + " - ".Length
                    + objGarbageField.Description.Length) > p_iGarbageFieldLength)
                {
                    p_iGarbageFieldLength = objGarbageField.Title.Length + " - ".Length
                        + objGarbageField.Description.Length + 20;
                }

                // A fresh item collection is created and loaded for each field, filtered by that
                // field's GarbageFieldKey, so there is one Load call per field.
                IGarbageItemCollection objGarbageItems =  NewComponent(m_GARBAGEITEMSMoniker,
                  base.CurrentUser) as IGarbageItemCollection;

                if (objGarbageItems != null)
                {
                    objGarbageItems.GarbageField = objGarbageField.GarbageFieldKey;
                    oResult += objGarbageItems.Load();

                    // The check reads the accumulated result, not only this Load. After any
                    // earlier failure in the loop, item widths of later fields are no longer
                    // measured, although field widths still update.
                    if (oResult.IsSuccess)
                    {
                        foreach (IGarbageItem objGarbageItem in objGarbageItems)
                        {
                            // Item text is measured as capacity, a space and the unit, with no
                            // padding. For example, capacity 240 with unit "L" measures 5.
                            if ((Converter.CastToString(objGarbageItem.Capacity).Length + " ".Length
                                + objGarbageItem.CapacityUOM.Length) > p_iGarbageItemLength)
                            {
                                p_iGarbageItemLength = Converter.CastToString(objGarbageItem.Capacity).Length
                                    + " ".Length + objGarbageItem.CapacityUOM.Length;
                            }
                        }
                    }
                    else
                    {
                        oResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error,
                            "Unable to load GarbageItems in GetLengthForGarbageField().");
                    }

                }
                else
                {
                    oResult += new Result(this, NullDefault.IntDefault, ResultSeverity.Error,
                        "Unable to create GarbageItemCollection object in GetLengthForGarbageField().");
                }
            }

            return oResult;
        }

        /// <summary>
        /// Same pattern as GetLengthForGarbageField for quantity fields and items, but with
        /// different padding. Field captions add 3. An item title wins when title plus 3 exceeds
        /// the current width, and then stores title plus 5. For example, a 7-character title
        /// against 0 stores 12.
        /// </summary>
        private Result GetLengthForQuantityField(IQuantityFieldCollection p_objQuantityFields,
            ref int p_iQtyFieldLength, ref int p_iQtyItemLength)
        {
            Result oResult = Result.Success;

            foreach (IQuantityField objQuantityField in p_objQuantityFields)
            {
                if ((objQuantityField.Title.Length + " - ".Length
                    + objQuantityField.Description.Length) > p_iQtyFieldLength)
                {
                    p_iQtyFieldLength = objQuantityField.Title.Length + " - ".Length
                        + objQuantityField.Description.Length + 3;
                }

                IQuantityItemCollection objQuantityItems =  NewComponent(m_QUANTITYITEMSMoniker,
                   base.CurrentUser) as IQuantityItemCollection;

                if (objQuantityItems != null)
                {
                    objQuantityItems.QuantityField = objQuantityField.QuantityFieldKey;
                    // One Load per field, filtered by QuantityFieldKey. As with the garbage
                    // version, the IsSuccess test covers every earlier failure in this call.
                    oResult += objQuantityItems.Load();

                    if (oResult.IsSuccess)
                    {
                        foreach (IQuantityItem objQuantityItem in objQuantityItems)
                        {
                            if ((objQuantityItem.Title.Length + " - ".Length) > p_iQtyItemLength)
                            {
                                p_iQtyItemLength = objQuantityItem.Title.Length + 5;
                            }
                        }
                    }
                    else
                    {
                        oResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error,
                            "Unable to load QuantityItems in GetLengthForQuantityField().");
                    }

                }
                else
                {
                    oResult += new Result(this, NullDefault.IntDefault, ResultSeverity.Error,
                        "Unable to create QuantityItemCollection object in GetLengthForQuantityField().");
                }
            }

            return oResult;
        }

        /// <summary>
        /// Returns the longest title among the three service fields, plus 1, counting only fields
        /// whose key is above 1. The result is reset first, so with no such field the width is
        /// NullDefault.IntDefault. The method always returns success.
        /// </summary>
        private Result GetLengthForServiceField(IServiceOptions p_objServiceOption, ref int p_iServiceFieldTitleLength)
        {
            Result oResult = Result.Success;
            p_iServiceFieldTitleLength = NullDefault.IntDefault;

            if (p_objServiceOption.ServiceField1.ServiceFieldKey > 1)
            {
                // Find value of p_iServiceFieldTitleLength
                p_iServiceFieldTitleLength = p_objServiceOption.ServiceField1.Title.Length + 1;
            }

            // The stored width already includes the +1, so a later title replaces it only when it
            // is at least that long. Example: titles of 5, 8 and 3 give 6, then 9, and 9 stays
            // because 9 is greater than 3.
            if (p_objServiceOption.ServiceField2.ServiceFieldKey > 1)
            {
                // Find value of p_iServiceFieldTitleLength
                if (p_iServiceFieldTitleLength <= p_objServiceOption.ServiceField2.Title.Length)
                {
                    p_iServiceFieldTitleLength = p_objServiceOption.ServiceField2.Title.Length + 1;
                }
            }

            if (p_objServiceOption.ServiceField3.ServiceFieldKey > 1)
            {
                // Find value of p_iServiceFieldTitleLength
                if (p_iServiceFieldTitleLength <= p_objServiceOption.ServiceField3.Title.Length)
                {
                    p_iServiceFieldTitleLength = p_objServiceOption.ServiceField3.Title.Length + 1;
                }
            }

            return oResult;
        }

        /// <summary>
        /// Adds one service field row to the dynamic layout: a bulleted text template holding the
        /// title label, followed by an edit box bound to the matching ServiceField{n}Value
        /// property. Control names and the change handler are suffixed with the field number, so
        /// each number may be loaded only once per layout.
        /// </summary>
        private Result LoadServiceField(DynamicGUI p_dgAddressServices, int p_iServiceField, string p_sServiceFieldTitle,
            string p_sServiceFieldValue, int p_iServiceFieldTitleLength, int p_iPosition)
        {
            Result oResult = Result.Success;
            // The bind path is built from the field number. Field 2, for example, binds to
            // "AddressService.ServiceField2Value".
            string sServiceFieldValue = "AddressService.ServiceField" + p_iServiceField + "Value";

            p_dgAddressServices.SetToDefaultParent();

            // The template width is the title length times 8 plus 40. A title width of 9, for
            // example, gives 112. The same p_iPosition is passed to the template and the edit box
            // so they share a row position.
            oResult += p_dgAddressServices.AddTextTemplate("ttServiceField" + p_iServiceField, "{img:BulletImage.gif}{0}",
                 p_iServiceFieldTitleLength * 8 + 40, false, 1, p_iPosition);

            if (oResult.IsSuccess)
            {
                // The label must be added while the template is the current parent, so that it
                // fills the template's {0} slot.
                p_dgAddressServices.SetParent("ttServiceField" + p_iServiceField);
                oResult += p_dgAddressServices.AddLabel("lblServiceField" + p_iServiceField, p_sServiceFieldTitle,
                             NullDefault.StringDefault, false, DynamicGUI.ControlAlignment.Default, false,
                             NullDefault.IntDefault, p_sServiceFieldTitle, true);


                if (oResult.IsSuccess)
                {
                    // The parent is reset before the edit box is added, so the box becomes a
                    // sibling of the template instead of a child of it.
                    p_dgAddressServices.SetToDefaultParent();

                    oResult += p_dgAddressServices.AddEditBox("ebServiceField" + p_iServiceField, p_sServiceFieldValue,
                        false, 5, m_ADDRESSSERVICEMoniker, sServiceFieldValue, EditBox.TextFormats.Text, true, true,
                        75, NullDefault.StringDefault, NullDefault.StringDefault, "OnTextChangeServiceField" + p_iServiceField,
                        NullDefault.StringDefault, NullDefault.StringDefault, NullDefault.StringDefault, 1, false, 2,
                        2, p_iPosition);
                }
            }

            return oResult;
        }

        /// <summary>
        /// Returns the highest asset position used at the service's address for its asset type. The
        /// value is cached in applet state under m_MaxPosition. A cached 0 counts as "not cached",
        /// so a real maximum of 0 is looked up again on every call.
        /// </summary>
        private int GetMaxPosition()
        {
            int iMaxPosition = NullDefault.IntDefault;
            object objMaxValue = GetStateValue(m_MaxPosition);

            if (Converter.CastToInt(objMaxValue) == 0)
            {
                // Without an address service in CompList, nothing is looked up or cached and the
                // default is returned.
                IAddressService objAddressService = this.CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;

                if (objAddressService != null)
                {
                    IAssetLocation oAddrServicesLocation = NewComponent<IAssetLocation>();
                    // The lookup is keyed by the service's address and by the asset type taken
                    // from its service options.
                    oAddrServicesLocation.Address.AddressKey = objAddressService.Address.AddressKey;
                    oAddrServicesLocation.AssetType.AssetType = Converter.CastToInt(objAddressService.ServiceOptions.AssetType);
                    Result oResult = Result.Success;
                    oResult += oAddrServicesLocation.GetMaxPosition();

                    // No data means no positions exist yet, so 0 is used. Any other outcome,
                    // including other failures, reads Position from the location object.
                    if (oResult.IsNoDataFound)
                    {
                        iMaxPosition = 0;
                    }
                    else
                    {
                        iMaxPosition = oAddrServicesLocation.Position;						
                    }
                    SaveStateValue(m_MaxPosition, iMaxPosition);
                }
            }
            else
            {
                iMaxPosition = Converter.CastToInt(objMaxValue);
            }

            return iMaxPosition;
        }  

        /// <summary>
        /// Prepares the whole form from the address service component in CompList. A missing
        /// component is reported as a null component error.
        /// </summary>
        private Result RenderAddressService()
        {
            Result oResult = Result.Success;
            IAddressService objAddressService = this.CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;

            if (objAddressService != null)
            {	
                Button btnSave = this.FindControl("btnSave") as Button;

                // In Read Only mode
                if (objAddressService.AddressServiceKey > 1)
                {
                    if (btnSave != null)
                    {
                        // The Save button gets a different ViewAccessId in each mode. The two
                        // values are used exactly as assigned.
                        btnSave.ViewAccessId = 40356;
                    }

                    // The service is loaded by its key before the tenant check box is set, because
                    // IsForOwners comes from the loaded data.
                    oResult += objAddressService.LoadByKey();

                    if (oResult.IsSuccess)
                    {
                        if (objAddressService.IsForOwners)
                        {
                            // For owner services the tenant check box is only enabled. Its checked
                            // state is left as loaded. For other services it is cleared and
                            // disabled.
                            oResult += Page.AddCommand(new CmdSetControlAttribute(m_ForTenantCheckBox, "enabled", true));
                        }
                        else
                        {
                            oResult += Page.AddCommand(new CmdSetControlAttribute(m_ForTenantCheckBox, "checked", false));
                            oResult += Page.AddCommand(new CmdSetControlAttribute(m_ForTenantCheckBox, "enabled", false));
                        }
                    }
                    if (oResult.IsSuccess)
                    {
                        // Rebinds the option edit boxes before any later step reads or renders
                        // them.
                        oResult += SetControlsBindings(objAddressService.AddressServiceKey);

                        if (oResult.IsSuccess)
                        {

                            // If the control is a Label it is simply hidden. Otherwise, visibility
                            // is set through SetControlAttribute and ReLoadAddressService also
                            // runs, which happens only on this branch.
                            if (this.FindControl(m_LOADOREDITSERVICELabel) is Welririx.UI.Web.Controls.Label)
                            {
                                Welririx.UI.Web.Controls.Label lblLoadOrEditService = (Welririx.UI.Web.Controls.Label)this.FindControl(m_LOADOREDITSERVICELabel);
                                lblLoadOrEditService.Visible = false;
                            }
                            else
                            {
                                oResult += SetControlAttribute(m_LOADOREDITSERVICELabel, "Visible", false);
                                oResult += ReLoadAddressService(objAddressService);
                            }

                            if (oResult.IsSuccess)
                            {
                                oResult += SetImperviousConsumptionBillableVisibility(objAddressService);

                                if (oResult.IsSuccess)
                                {
                                    oResult += DisableServiceDefEditBoxes(false);

                                    if (oResult.IsSuccess)
                                    {
                                        // The position and navigation state values are reset each
                                        // time an existing service is rendered, and m_MaxPosition
                                        // is set to 0. That forces GetMaxPosition to query again
                                        // the next time it is called.
                                        this.SaveStateValue(m_CURRENTPOSITION, 1);
                                        this.SaveStateValue(m_SESSION_CALLEDFROMADDRESSSERVICEPOSITIONPOPUP, "");
                                        this.SaveStateValue(m_ADDRESSSERVICEPOSITIONKEY, 1);
                                        this.SaveStateValue(m_MaxPosition, 0);
                                        this.SaveStateValue(m_AddUpdateMode, "");
                                        this.SaveStateValue(m_ShowDuplicate, false);
                                        this.SaveStateValue(m_CURRENTADDRESSKEY, 1);
                                        this.SaveStateValue(m_CURRENTINDEXONGRID, 1);
                                        this.SaveStateValue(m_NEXT, NullDefault.StringDefault);
                                        // The quantity and garbage field section is rendered only
                                        // after all the steps above have succeeded.
                                        oResult += RenderServiceQtyAndGarbageFieldSection(objAddressService, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when SetControlsBindings returns a failure.
                            oResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error,
                                "Unable to load AddressService object in RenderAddressService().");
                        }
                    }
                }
                else
                {
                    // In New mode
                    if (btnSave != null)
                    {
                        btnSave.ViewAccessId = 40355;
                    }

                    // Both navigation buttons are hidden only when both are found on the form.
                    Button btnNext = this.FindControl("btnNext") as Button;
                    Button btnPrevious = this.FindControl("btnPrevious") as Button;

                    if (btnNext != null && btnPrevious != null)
                    {
                        btnNext.Visible = false;
                        btnPrevious.Visible = false;
                    }

                    // In this mode only the address is loaded, not the service itself.
                    oResult += objAddressService.Address.LoadByKey();

                    if (oResult.IsSuccess)
                    {
                        oResult += SetControlAttribute(m_CONSUMPTIONBILLABLEEditBox, "Visible", false);
                        oResult += SetControlAttribute(m_IMPERVIOUSAREAEditBox, "Visible", false);
                    }
                    else
                    {
                        oResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error,
                            "Unable to load AddressService.Address in RenderAddressService().");
                    }
                }

                // Render Fixed charge in advance from and to dates.
                if (objAddressService.ServiceOptions.IsFixedChargeInAdvance)
                {
                    // These date boxes are only made visible here and never hidden, in either
                    // mode.
                    oResult += SetControlAttribute("ebFixedChgFromDate", "Visible", true);
                    oResult += SetControlAttribute("ebFixedChgToDate", "Visible", true);
                }
            }
            else
            {
                oResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error,
                    "Null object AddressService in CompList in RenderAddressService().");
            }

            return oResult;
        }

        /// <summary>
        /// Rebinds the controls inside the options group area. If that area is not found, nothing
        /// happens and success is returned.
        /// </summary>
        private Result SetControlsBindings(int p_iAddressServiceKey)
        {
            Result oResult = Result.Success;
            GroupArea objGroupArea = this.FindControl(m_OPTIONSGroupArea) as GroupArea;

            if (objGroupArea != null)
            {
                oResult += FindControlsToSetBindAndMonikers(objGroupArea, p_iAddressServiceKey);					
            }

            return oResult;
        }

        /// <summary>
        /// Walks only the direct child controls of the group area, not nested ones. For each
        /// EditBox or CheckBox it calls SetBindAndMonikers, but only when the service key is above
        /// 1. Any exception during the walk is turned into a failed Result that carries the
        /// exception message.
        /// </summary>
        private Result FindControlsToSetBindAndMonikers(GroupArea gaServiceDefOptions, int p_iAddressServiceKey)
        {
            Result oResult = Result.Success;

            try
            {
                IEnumerator enumerator = gaServiceDefOptions.Controls.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    if (enumerator.Current is EditBox || enumerator.Current is CheckBox)
                    {
                        if (p_iAddressServiceKey > 1)
                        {
                            SetBindAndMonikers(enumerator.Current);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                oResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, e.Message
                    + " in FindControlsToSetBindAndMonikers().");
            }

            return oResult;
        }

        /// <summary>
        /// Only edit boxes are changed; check boxes pass through with no effect. A box that already
        /// has a Bind set is rebound to a service class or percentage property, and only the
        /// impervious area box also gets a new Moniker. A box whose Bind is
        /// NullDefault.StringDefault gets both a Moniker and a Bind for service type, availability
        /// or asset type. Boxes with any other ID are left as they are.
        /// </summary>
        private static void SetBindAndMonikers(object p_objCurrentControl)
        {
            if (p_objCurrentControl is EditBox)
            {
                EditBox objEditBox = p_objCurrentControl as EditBox;

                if (objEditBox != null)
                {
                    if (!objEditBox.Bind.Equals(NullDefault.StringDefault))
                    {
                        if (objEditBox.ID.Equals(m_SERVICECLASS1EditBox))
                        {
                            objEditBox.Bind = "AddressService.ServiceClass1.Code";
                        }
                        else if (objEditBox.ID.Equals(m_SERVICECLASS2EditBox))
                        {
                            objEditBox.Bind = "AddressService.ServiceClass2.Code";
                        }
                        else if (objEditBox.ID.Equals(m_CONSUMPTIONBILLABLEEditBox))
                        {
                            objEditBox.Bind = "AddressService.ConsumptionPercentage";
                        }
                        else if (objEditBox.ID.Equals(m_IMPERVIOUSAREAEditBox))
                        {
                            objEditBox.Moniker = m_ADDRESSSERVICEMoniker;
                            objEditBox.Bind = "AddressService.ImperviousPercentage";
                        }
                    }
                    else
                    {
                        if (objEditBox.ID.Equals(m_SERVICETYPEEditBox))
                        {
                            objEditBox.Moniker = m_ADDRESSSERVICEMoniker;
                            objEditBox.Bind = "AddressService.ServiceOptions.ServiceType";
                        }
                        else if (objEditBox.ID.Equals(m_AVAILABILITYEditBox))
                        {
                            objEditBox.Moniker = m_ADDRESSSERVICEMoniker;
                            objEditBox.Bind = "AddressService.ServiceOptions.Availability";
                        }
                        else if (objEditBox.ID.Equals(m_ASSETEditBox))
                        {
                            objEditBox.Moniker = m_ADDRESSSERVICEMoniker;
                            objEditBox.Bind = "AddressService.ServiceOptions.AssetType";
                        }
                    }
                }
            }
        }
    }
}
