/*
 * Saves an address service from the applet's controls. It checks for duplicates, validates the
 * entered addresses, positions and item quantities, and then saves. CheckDuplicateBeforeSave is
 * the entry point: it blocks or defers a new service, or calls SaveAddressService.
 * SaveAddressService copies control values in, validates, and either saves directly or asks for
 * confirmation first. All methods share the applet's CompList components (looked up by string ID),
 * its state values and its form controls, and each adds its outcome to a Result. Throughout, a key
 * greater than 1 means a stored record, and a key of 1 or less means a new or unresolved one.
 */
using System;
using System.Collections;
using System.Web;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Billing;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.Property
{
   #region ManageAddressServiceApplet
    /// <summary>
   /// ManageAddressServiceApplet contains the methods for the ManageAddressService component.
   /// </summary>
    public partial class ManageAddressServiceApplet : InfoViewerApplet
    {
        /// <summary>
        /// Decides whether a save may go ahead, and if so calls SaveAddressService. The save runs
        /// only while validData stays true, so any blocking message or confirmation box ends this
        /// call without saving. If the m_ADDRESSSERVICE component is missing, nothing is saved and
        /// Success is returned.
        /// </summary>
        private Result CheckDuplicateBeforeSave()
        {
            Result res = Result.Success;
            IAddressService addressService = this.CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
            bool validData = true;
            
            if (addressService != null)
            {
                // A key of 1 or less marks a service that has not been stored yet. Only such
                // services are checked here; stored ones go straight to the save below.
                if (addressService.AddressServiceKey <= 1)
                {//New Address Service.
                    string currentLoadOrEditLabel = Converter.CastToString(GetControlValueContaining(m_LOADOREDITSERVICELabel));
                    
                    // The comparison is case-insensitive because of ToUpper. A label still reading
                    // "LOAD" means the service parameters were never loaded into the controls, so
                    // the save is refused.
                    if (currentLoadOrEditLabel.ToUpper().Equals("LOAD"))
                    {//Means that user is using New Svc button instead of Load... link to load the controls parameters.
                        validData = false;
                        res += DisplayMessage(m_NOTCLICKEDLOADLINK, Welririx.Core.Business.NullDefault.StringDefault, Welririx.Core.Business.NullDefault.StringDefault);
                    }
                    else
                    {//Yes new address service. So, need to check duplicate address, only if it not allow duplicate services
                        //at address.
                        if (!addressService.Address.AllowDuplicateServices && !(bool)this.GetStateValue(m_ShowDuplicate))
                        {
                            bool duplicateAtAddress = false;
                            
                            // Reached only when the address disallows duplicate services and the
                            // m_ShowDuplicate state flag is false. The third argument here is
                            // false, while SaveAddressService passes true for the same check.
                            res += ServiceOptionAlreadyExists(addressService.ServiceOptions.ServiceOptionsKey, addressService.Address.AddressKey, false, out duplicateAtAddress);
                            if (duplicateAtAddress)
                            {
                                string message = NullDefault.StringDefault;
                                
                                // Clearing validData skips the save below. The YES/NO box is given
                                // OnContinueSaveDuplicate as its delegate, so the decision to
                                // continue moves to that handler instead of this call.
                                validData = false;
                                res += Welririx.Core.ServerApplication.Strings.LoadLocalString(ref message, this, m_SAVEDUPLICATEPOSITIONATADDRESS);
                                res += this.OpenMessageBox(message, CmdShowMessageBox.MessageBoxType.YESNO, 
                                                           new EventDelegate(OnContinueSaveDuplicate), new CmdShowMessageBox.MessageBoxButton[] { CmdShowMessageBox.MessageBoxButton.BUTTON_NO });
                            }
                        }
                    }
                } // Not new - Don't check anything - just save current data first then save as new svc.                    
                
                if (validData)
                {
                    // SaveAddressService reads the component again and, for a new service, repeats
                    // the duplicate check itself, so it also works when called without this gate.
                    res += SaveAddressService();
                }
            }
            
            return res;
        }

        /// <summary>
        /// Builds the CompList ID of an address service position as "AddressServicePosition_" plus
        /// a suffix. With addressKey equal to IntDefault the ID is "AddressServicePosition_00".
        /// Otherwise the suffix is the address key followed by the position, with no separator,
        /// when either addressServicePositionKey or addressKey is above 1. Example: addressKey 57,
        /// position 3 gives "AddressServicePosition_573". When neither key is above 1, the suffix
        /// is the position alone, so position 2 gives "AddressServicePosition_2".
        /// </summary>
        private string GetComponentidFromComplist(int addressServicePositionKey, int addressKey, int position)
        {
            string newPositionId = Welririx.Core.Business.NullDefault.StringDefault;

            if (addressKey == Welririx.Core.Business.NullDefault.IntDefault)
            {
                newPositionId = "AddressServicePosition_00";
            }
            else
            {
                string codeString = Converter.CastToString(position);

                if (addressServicePositionKey > 1)
                {
                    codeString = Converter.CastToString(addressKey) + Converter.CastToString(position);
                }
                else
                {
                    if (addressKey > 1)
                    {
                        codeString = Converter.CastToString(addressKey) + Converter.CastToString(position);
                    }
                    else
                    {
                        codeString = Converter.CastToString(position);
                    }
                }
                newPositionId = "AddressServicePosition_" + codeString;
            }
            
            return newPositionId;
        }
        
        /// <summary>
        /// Resolves the address typed into the address control, stores its key in the given
        /// position, and checks that the position is not already used at that address. This method
        /// only ever sets bValidData to false, so the caller must start it at true. Messages are
        /// shown here, and the returned Result reports only failed operations.
        /// </summary>
        private Result ValidateAddressOnServicePosition(IAddressServicePosition dummyAddressServicePosition, ref bool bValidData)
        {
            Result res = Result.Success;
            bool isDuplicatePositionAtSameAddress = false;
            bool isAddressEntered = true;
            int iAddressLength = NullDefault.IntDefault;
            int iAddressKey = 1;
            int iPosition = 0;
            
            if (res.IsSuccess)
            {
                // Writes the resolved key, or 1 when nothing resolved, into
                // dummyAddressServicePosition.Address. The out values say which message to show.
                res += UpdateAddressInAddressServicePositions(dummyAddressServicePosition, out isAddressEntered, out iAddressKey, out iPosition, out iAddressLength);
            }
             
            if (res.IsSuccess)
            {
                if (isAddressEntered)
                {
                    // Compares against every position component in CompList, using the address key
                    // just written into the dummy position.
                    res += ValidateDuplicatePositionOnSameAddress(dummyAddressServicePosition, ref isDuplicatePositionAtSameAddress);
                    
                    if (isDuplicatePositionAtSameAddress)
                    {
                        bValidData = false;
                        res += DisplayMessage(m_DUPLICATEPOSITIONATADDRESS, Welririx.Core.Business.NullDefault.StringDefault, Welririx.Core.Business.NullDefault.StringDefault);
                    }
                }
                else
                {//Invalid or required address
                    bValidData = false;
                    
                    // A positive address length means some address text was entered but did not
                    // resolve to a key. The "invalid" message is shown only when the address key
                    // equals 1. With no text at all, the "required" message is shown
                    // instead.
                    if (iAddressLength > NullDefault.IntDefault)
                    {
                        if (iAddressKey.Equals(1))
                        {
                            // iPosition is filled only in the unresolved branch of
                            // UpdateAddressInAddressServicePositions, so it holds the row's
                            // Position and is passed as the message's third argument.
                            res += DisplayMessage(m_INVALIDADDRESS, Welririx.Core.Business.NullDefault.StringDefault, Converter.CastToString(iPosition));
                        }
                    }
                    else
                    {
                        res += DisplayMessage(m_REQUIREDADDRESS, Welririx.Core.Business.NullDefault.StringDefault, Converter.CastToString(iPosition));
                    }
                }
            }
            
            return res;
        }

        /// <summary>
        /// Performs the save. A stored service (key above 1) is validated and saved. A new service
        /// first has its duplicate option checked and its control values copied in. It is then
        /// validated and, for PREVIEW availability, checked for live accounts at the address. The
        /// result is a save, a confirmation prompt, or cleared position data.
        /// </summary>
        private Result SaveAddressService()
        {
            Result res = Result.Success;
            IAddressService addressService = this.CompList.GetByID(m_ADDRESSSERVICE) as IAddressService;
            // Used only on the validation-failure path below, where its contents are cleared.
            IAddressServiceCollection duplicateAddressServices = this.CompList.GetByID(m_DUPADDRESSSERVICES) as IAddressServiceCollection;
            
            if (addressService != null)
            {
                bool validData = true;
                
                // Stored services skip the duplicate and account checks and do not call
                // SetValuesFromControls here. ValidateAndPopulateObjects alone prepares them.
                if (addressService.AddressServiceKey > 1) // Update not a new svc
                {
                    res += ValidateAndPopulateObjects(addressService, ref validData);
                    if (res.IsSuccess)
                    {
                        if (validData)
                        {
                            res += SaveAndCloseAddressService(false);
                        }
                    }
                } // Other than that new svc, then check for other conditions that no need for confirmation
                else
                {
                    bool duplicateServiceOption = false;
                    
                    // When the address allows duplicate services, no check runs and
                    // duplicateServiceOption stays false.
                    if (!addressService.Address.AllowDuplicateServices)
                    {
                        res += ServiceOptionAlreadyExists(addressService.ServiceOptions.ServiceOptionsKey, addressService.Address.AddressKey, true, out duplicateServiceOption);
                    }

                    // A duplicate found above ends the save here. This method shows no message of
                    // its own for that case.
                    if (res.IsSuccess && !duplicateServiceOption)
                    {
                        // Control values are copied in before validation so that
                        // ValidateAndPopulateObjects works on what the user entered.
                        res += SetValuesFromControls(addressService);
                        
                        if (res.IsSuccess)
                        {
                            res += ValidateAndPopulateObjects(addressService, ref validData);
                            if (res.IsSuccess  && validData != false)
                            {//If not validDAta --> Then some data are wrong, such as missing some salid address.
                                // Only PREVIEW availability needs the account check. Every other
                                // availability saves straight away.
                                if (addressService.ServiceOptions.Availability == ServiceAvailability.PREVIEW)
                                {
                                    bool accExists = false;
                                    // The flag is read only after res.IsSuccess is checked,
                                    // because a failed load leaves it false.
                                    res += GetActiveOrInitiatedAccounts(addressService.Address.AddressKey, out accExists);

                                    if (res.IsSuccess)
                                    {
                                        if (accExists)
                                        {//Open confirm message before actual save with dup of address.
                                            // Shows a confirmation instead of saving, so the save
                                            // is left to whatever handles that prompt.
                                            res += DisplayMessageContinueSaveAddressService(addressService);
                                        }
                                        else
                                        {
                                            res += SaveAndCloseAddressService(false);
                                        }
                                    }
                                }
                                else
                                {
                                    res += SaveAndCloseAddressService(false);
                                }
                            }
                            else
                            {// Since can not validate, let's try a full refresh of address info just incase database provides more info or
                             // the address class settings doesn't allow such address corrrection.
                                res += duplicateAddressServices.Clear();
                                // Both clears run and add their Results whatever state res is in,
                                // so their outcome is merged into the validation result.
                                res += addressService.AddressServicePositions.Clear();
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when the m_ADDRESSSERVICE component is missing from CompList. The
                // NULLComponent error becomes the returned result.
                res += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Null object AddressService in CompList in OnSaveAddressService().");
            }

            return res;
        }

        /// <summary>
        /// Fills every out value with a default first (key 1, position 0, length IntDefault), so
        /// each one is assigned on every path. The returned key always goes into
        /// addressServicePosition.Address. Only an unresolved key (1 or less) clears
        /// p_bIsAddressEntered and copies the row's Position out for messages.
        /// </summary>
        private Result UpdateAddressInAddressServicePositions(IAddressServicePosition addressServicePosition, out bool p_bIsAddressEntered, out int p_iAddressKey, out int p_iPosition, out int p_iAddressLength)
        {
            Result res = Result.Success;
            p_bIsAddressEntered = true;
            p_iAddressKey = 1;
            p_iPosition = 0;
            p_iAddressLength = NullDefault.IntDefault;

            if (res.IsSuccess)
            {
                // Its Result is merged but not checked before the key is used. If the address
                // control call fails, the key stays 1, so the address is treated as not entered.
                res += GetAddressKeyFromAddressControl(out p_iAddressKey, out p_iAddressLength);

                if (p_iAddressKey > 1)
                {
                    addressServicePosition.Address.AddressKey = p_iAddressKey;
                }
                else
                {
                    p_bIsAddressEntered = false;
                    addressServicePosition.Address.AddressKey = p_iAddressKey;
                    p_iPosition = addressServicePosition.Position;
                }
            } 
            
            return res;
        }
        
        /// <summary>
        /// Asks the first child delegate whose Bind holds a dot after its first character to look
        /// up the address ("GetExistingAddress"). It then reads TotalLengthAddress and PrimaryKey
        /// from that delegate. Every branch after the event call breaks, so at most one delegate is
        /// ever consulted. With no matching delegate, both outs keep their defaults and Success is
        /// returned.
        /// </summary>
        private Result GetAddressKeyFromAddressControl(out int p_iAddressKey, out int p_iAddressLength)
        {
            Result res = Result.Success;
            p_iAddressKey = 1;
            p_iAddressLength = NullDefault.IntDefault;
            
            foreach(VisualDelegate del in this.ChildDelegates)
            {
                // IndexOf(".") > 0 rejects a Bind with no dot and one that starts with a dot.
                if (del.Bind.Length > 0 && del.Bind.IndexOf(".") > 0)
                {
                    // Assigned rather than added, so this call's Result becomes the method's
                    // result. On failure the loop stops with p_iAddressKey still 1.
                    res = VisualApplet.CallEventProc(del.AppletID, del.Moniker, "GetExistingAddress", 
                                                     this.VContext.Data, null, this.VContext.Page, null);

                    if (!res.IsSuccess)
                    {
                        break;
                    }

                    object totalLengthAddress = this.GetDelegateProperty(del, "TotalLengthAddress");
                    
                    // The key is read only when some address text exists. Example:
                    // TotalLengthAddress 14 with PrimaryKey 882 gives key 882 and length 14. A
                    // length of 0 leaves the key at 1 and sets the length to IntDefault.
                    if (Converter.CastToInt(totalLengthAddress) > 0)
                    {
                        p_iAddressKey = Converter.CastToInt(this.GetDelegateProperty(del, "PrimaryKey"));
                        p_iAddressLength = Converter.CastToInt(totalLengthAddress);
                        break;
                    }
                    else
                    {
                        p_iAddressLength = NullDefault.IntDefault;
                        break;
                    }
                }
            }
            
            return res;
        }
        
        /// <summary>
        /// Scans CompList for entries whose ID contains "ADDRESSSERVICEPOSITION"
        /// (case-insensitive), takes each ID's suffix as a position number, and fetches that
        /// component. A duplicate is a component with the same address key and the same Position as
        /// the dummy, while the dummy's Position differs from the m_CURRENTPOSITION state value,
        /// which is the row being edited. The flag is only ever set to true, so the caller
        /// initialises it. The scan continues after a match.
        /// </summary>
        private Result ValidateDuplicatePositionOnSameAddress(IAddressServicePosition dummyAddressServicePosition, ref bool p_bIsDuplicatePositionAtSameAddress)
        {
            Result res = Result.Success;
            int position = 0;
            int curPosition = Converter.CastToInt(GetStateValue(m_CURRENTPOSITION));
            
            foreach(DictionaryEntry entry in this.CompList)
            {
                if (Converter.CastToString(entry.Key).ToUpper().Contains("ADDRESSSERVICEPOSITION"))
                {
                    position = Converter.CastToInt(GetControlIDSuffix(Converter.CastToString(entry.Key)));
                    // Suffixes that convert to 0 or less are skipped.
                    if (position > 0)
                    {
                        IAddressServicePosition tempAddressServicePosition = this.CompList.GetByID("AddressServicePosition_" + Converter.CastToString(position)) as IAddressServicePosition;
                        if (tempAddressServicePosition != null)
                        {
                            int existingAddressKey = tempAddressServicePosition.Address.AddressKey;
                            
                            if (existingAddressKey.Equals(dummyAddressServicePosition.Address.AddressKey))
                            {
                                if (tempAddressServicePosition.Position.Equals(dummyAddressServicePosition.Position) && dummyAddressServicePosition.Position != curPosition)
                                {
                                    p_bIsDuplicatePositionAtSameAddress = true;
                                }
                            }
                        }
                        else
                        {
                            // A listed ID whose rebuilt "AddressServicePosition_" + position
                            // lookup finds nothing stops the scan with an error.
                            res += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Null object AddressServicePosition_" + Converter.CastToString(position) + " in CompList in ValidateDuplicatePositionOnSameAddress().");
                            break;
                        }
                    }
                }
            }
            
            return res;
         }

        /// <summary>
        /// Copies the editable service values from the form into the service. For a QUANTITY
        /// service type (trimmed, case-insensitive), the consumption percentage comes from the
        /// service options rather than a control. Otherwise, for bill-impervious-area-only options,
        /// it comes from the impervious area box. In neither case is either percentage touched. The
        /// check box values are unboxed with a direct (bool) cast, so each must yield a boxed bool.
        /// The method always returns Success.
        /// </summary>
        private Result SetValuesFromControls(IAddressService p_objAddressService)
        {
            Result res = Result.Success;
            string tempServiceType = Converter.CastToString(GetControlValueContaining(m_SERVICETYPEEditBox)).Trim().ToUpper();

            if (tempServiceType == Converter.CastToString(ServiceDefinitionType.QUANTITY).ToUpper())
            {
                p_objAddressService.ConsumptionPercentage = p_objAddressService.ServiceOptions.ConsumptionPercentage;              
            }
            else if (p_objAddressService.ServiceOptions.IsBillImperviousAreaOnly)
            {
                p_objAddressService.ImperviousPercentage = Converter.CastToDouble(GetControlValueContaining(m_IMPERVIOUSAREAEditBox));
            }

            p_objAddressService.IsForBuilders = (bool) this.GetControlValueContaining(m_ForBuilderCheckBox);
            p_objAddressService.IsForOwners = (bool) this.GetControlValueContaining(m_ForOwnerCheckBox);
            p_objAddressService.IsForTenants = (bool) this.GetControlValueContaining(m_ForTenantCheckBox);
            p_objAddressService.ServiceClass1.Code = Converter.CastToString(GetControlValueContaining(m_SERVICECLASS1EditBox));
            p_objAddressService.ServiceClass2.Code = Converter.CastToString(GetControlValueContaining(m_SERVICECLASS2EditBox));

            return res;
        }

        /// <summary>
        /// Attaches a garbage field with the given key to the service. For a stored service with a
        /// key above IntDefault, a field already in AddressGarbageFields is copied into the
        /// supplied object and not added again. Only an unmatched key is added. A stored service
        /// with a key at or below IntDefault gets nothing. A new service always has the supplied
        /// object added, whatever the key.
        /// </summary>
        private Result SetAddressGarbageFields(IAddressService p_objAddressService, IAddressGarbageField p_objAddressGarbageField, int p_iGarbageFieldKey)
        {
            Result res = Result.Success;

            if (p_objAddressService.AddressServiceKey > 1)
            {
                if (p_iGarbageFieldKey > NullDefault.IntDefault)
                {
                    int iNumberOfPickups = NullDefault.IntDefault;
                    bool foundMatchAddressGarbageItem = false;

                    foreach (IAddressGarbageField garbageField in p_objAddressService.AddressGarbageFields)
                    {
                        if (garbageField.GarbageField.GarbageFieldKey == p_iGarbageFieldKey)
                        {
                            res += p_objAddressGarbageField.CopyFrom(garbageField);
                            iNumberOfPickups = garbageField.NumberOfPickups;
                            foundMatchAddressGarbageItem = true;
                            break;
                        }
                    }

                    if (!foundMatchAddressGarbageItem)
                    {
                        p_objAddressGarbageField.GarbageField.GarbageFieldKey = p_iGarbageFieldKey;
                        // iNumberOfPickups is set only on a match, so here it always holds
                        // IntDefault.
                        p_objAddressGarbageField.NumberOfPickups = iNumberOfPickups;
                        p_objAddressGarbageField.AddressService.AddressServiceKey = p_objAddressService.AddressServiceKey;
                        res += p_objAddressService.AddressGarbageFields.Add(p_objAddressGarbageField);
                    }
                }
            }
            else
            {
                p_objAddressGarbageField.GarbageField.GarbageFieldKey = p_iGarbageFieldKey;
                p_objAddressGarbageField.AddressService.AddressServiceKey = p_objAddressService.AddressServiceKey;
                res += p_objAddressService.AddressGarbageFields.Add(p_objAddressGarbageField);
            }

            return res;
        }

        /// <summary>
        /// Works like SetAddressGarbageFields for quantity fields, without a pickup count. For a
        /// stored service, a matching field is copied into p_objAddressQtyField and only an
        /// unmatched key is added. For a new service, the object is always added.
        /// </summary>
        private Result SetAddressQtyFields(IAddressService p_objAddressService, IAddressQuantityField p_objAddressQtyField, int p_iQtyFieldKey)
        {
            Result res = Result.Success;
            if (p_objAddressService.AddressServiceKey > 1)
            {
                if (p_iQtyFieldKey > NullDefault.IntDefault)
                {
                    bool foundMatchQty = false;
                    foreach (IAddressQuantityField addressQuantityField in p_objAddressService.AddressQuantityFields)
                    {
                        if (addressQuantityField.QuantityField.QuantityFieldKey == p_iQtyFieldKey)
                        {
                            res += p_objAddressQtyField.CopyFrom(addressQuantityField);
                            foundMatchQty = true;
                            break;
                        }
                    }
                    
                    if (!foundMatchQty)
                    {
                        p_objAddressQtyField.QuantityField.QuantityFieldKey = p_iQtyFieldKey;
                        p_objAddressQtyField.AddressService.AddressServiceKey = p_objAddressService.AddressServiceKey;
                        res += p_objAddressService.AddressQuantityFields.Add(p_objAddressQtyField);
                    }
                }
            }
            else
            {
                p_objAddressQtyField.QuantityField.QuantityFieldKey = p_iQtyFieldKey;
                p_objAddressQtyField.AddressService.AddressServiceKey = p_objAddressService.AddressServiceKey;
                res += p_objAddressService.AddressQuantityFields.Add(p_objAddressQtyField);
            }
            
            return res;
        }

        /// <summary>
        /// For each garbage field, checks every item's quantity box against the range shown in its
        /// label and totals the accepted quantities into the field. The label has its first and
        /// last characters removed and is split on '-'. Example: "(2-10)" gives bounds 2 and 10, so
        /// an entry of 5 is stored and counted, while 12 clears p_bValidData and shows
        /// m_VALUEOUTOFRANGE with "2 and 10". An upper bound of "?" becomes 9999, and a failure
        /// against it shows m_INVALIDRANGEVALUE with only the lower bound.
        /// </summary>
        private Result SetQtyAtAddressToAddressGarbageItems(ref bool p_bValidData, IAddressService p_objAddressService)
        {
            Result res = Result.Success;
            
            if (p_objAddressService.AddressGarbageFields.Count > 0)
            {
                int totalQtyGarbageAddress = NullDefault.IntDefault;
                
                foreach (IAddressGarbageField addressGarbageField in p_objAddressService.AddressGarbageFields)
                {
                    // Reset for each field, so every field's QuantityAtAddress holds only its own
                    // items' sum. Rejected items add nothing, but the total is still assigned.
                    totalQtyGarbageAddress = NullDefault.IntDefault;
                    
                    foreach (IAddressGarbageItem addressGarbageItem in addressGarbageField.AddressGarbageItems)
                    {
                        string range = Converter.CastToString(GetControlValueContaining("lblGarbageItemField" + addressGarbageItem.GarbageItem.GarbageItemKey));
                        string[] qtyRange = new string[2];
                        
                        qtyRange = range.Substring(1, range.Length - 2).Split('-');
                        if (qtyRange[1] == "?")
                        {
                            qtyRange[1] = "9999";
                        }
                                                    
                        if ((Converter.CastToInt(GetControlValueContaining("ebGarbageItemQtyAtAddress" + addressGarbageItem.GarbageItem.GarbageItemKey)) >= Converter.CastToInt(qtyRange[0])) && 
                            (Converter.CastToInt(GetControlValueContaining("ebGarbageItemQtyAtAddress" + addressGarbageItem.GarbageItem.GarbageItemKey)) <= Converter.CastToInt(qtyRange[1])))
                        {
                            if (GetControlValueContaining("ebGarbageItemQtyAtAddress" + addressGarbageItem.GarbageItem.GarbageItemKey) != null)
                            {
                                addressGarbageItem.QuantityAtAddress = Converter.CastToInt(GetControlValueContaining("ebGarbageItemQtyAtAddress" + addressGarbageItem.GarbageItem.GarbageItemKey));
                            }
                            else
                            {
                                addressGarbageItem.QuantityAtAddress = NullDefault.IntDefault;
                            }
                            
                            totalQtyGarbageAddress += addressGarbageItem.QuantityAtAddress;
                        }
                        else
                        {
                            p_bValidData = false;
                            
                            if (qtyRange[1] == "9999")
                            {
                                res += DisplayMessage(m_INVALIDRANGEVALUE, GetDecoratedName("ebGarbageItemQtyAtAddress" + addressGarbageItem.GarbageItem.GarbageItemKey), qtyRange[0]);
                            }
                            else
                            {
                                res += DisplayMessage(m_VALUEOUTOFRANGE, GetDecoratedName("ebGarbageItemQtyAtAddress" + addressGarbageItem.GarbageItem.GarbageItemKey), qtyRange[0] + " and " + qtyRange[1]);
                            }
                        }
                    }
                    
                    addressGarbageField.QuantityAtAddress = totalQtyGarbageAddress;    
                }
            }
            
            return res;
        }

        /// <summary>
        /// Runs the same range check and totalling as SetQtyAtAddressToAddressGarbageItems for
        /// quantity items, reading ranges from "lblQtyItemRange" labels and values from
        /// "ebQtyItemAtAddress" boxes. Note that the ref flag is the second parameter here but the
        /// first in the garbage version. Example: a label of "(0-?)" accepts any entry from 0 to
        /// 9999.
        /// </summary>
        private Result SetQtyAtAddressToAddressQuantityItems(IAddressService p_objAddressService, ref bool p_bValidData)
        {
            Result res = Result.Success;
                         
            if (p_objAddressService.AddressQuantityFields.Count > NullDefault.IntDefault)
            {
                int totalQtyGarbageAddress = NullDefault.IntDefault;
                
                foreach (IAddressQuantityField addressQuantityField in p_objAddressService.AddressQuantityFields)
                {
                    totalQtyGarbageAddress = NullDefault.IntDefault;
                    
                    foreach (IAddressQuantityItem addressQuantityItem in addressQuantityField.AddressQuantityItems)
                    {
                        string[] qtyRange = new string[2];
                        string itemRange = Converter.CastToString(GetControlValueContaining("lblQtyItemRange" + addressQuantityItem.QuantityItem.QuantityItemKey));
                        
                        qtyRange = itemRange.Substring(1, itemRange.Length - 2).Split('-');
                        if (qtyRange[1] == "?")
                        {
                            qtyRange[1] = "9999";
                        }

                        if ((Converter.CastToInt(GetControlValueContaining("ebQtyItemAtAddress" + Converter.CastToString(addressQuantityItem.QuantityItem.QuantityItemKey))) >= Converter.CastToInt(qtyRange[0])) && 
                            (Converter.CastToInt(GetControlValueContaining("ebQtyItemAtAddress" + Converter.CastToString(addressQuantityItem.QuantityItem.QuantityItemKey))) <= Converter.CastToInt(qtyRange[1])))
                        {
                            if (GetControlValueContaining("ebQtyItemAtAddress" + Converter.CastToString(addressQuantityItem.QuantityItem.QuantityItemKey)) != null)
                            {
                                addressQuantityItem.QuantityAtAddress = Converter.CastToInt(GetControlValueContaining("ebQtyItemAtAddress" + Converter.CastToString(addressQuantityItem.QuantityItem.QuantityItemKey)));
                            }
                            else
                            {
                                addressQuantityItem.QuantityAtAddress = NullDefault.IntDefault;
                            }
                            
                            totalQtyGarbageAddress += addressQuantityItem.QuantityAtAddress;
                        }
                        else
                        {
                            p_bValidData = false;
                            
                            if (qtyRange[1] == "9999")
                            {
                                res += DisplayMessage(m_INVALIDRANGEVALUE, GetDecoratedName("ebQtyItemAtAddress" + Converter.CastToString(addressQuantityItem.QuantityItem.QuantityItemKey)), qtyRange[0]);
                            }
                            else
                            {
                                res += DisplayMessage(m_VALUEOUTOFRANGE, GetDecoratedName("ebQtyItemAtAddress" + Converter.CastToString(addressQuantityItem.QuantityItem.QuantityItemKey)), qtyRange[0] + " and " + qtyRange[1]);
                            }
                        }
                    }
                    
                    addressQuantityField.QuantityAtAddress = totalQtyGarbageAddress;    
                }
            }
            
            return res;
        }

        /// <summary>
        /// Fills ServiceField1Value to ServiceField3Value from their edit boxes. A box whose value
        /// equals DoubleDefault takes the matching entry of p_dDefaultValues (index 0, 1 or 2). A
        /// null box value leaves that field unchanged. Example: defaults {1.5, 2.0, 4.0} with box 2
        /// reading DoubleDefault and box 3 reading 7 give field 2 = 2.0 and field 3 = 7. The array
        /// must hold three entries whenever the third box has a value.
        /// </summary>
        private Result SetServiceFieldDefaultValues(IAddressService p_objAddressService, double[] p_dDefaultValues)
        {
            Result res = Result.Success;

            if (GetControlValueContaining(m_SERVICEFIELD1EditBox) != null)
            {
                if (Converter.CastToDouble(GetControlValueContaining(m_SERVICEFIELD1EditBox)) == NullDefault.DoubleDefault)
                {
                    p_objAddressService.ServiceField1Value = p_dDefaultValues[0];
                }
                else
                {
                    p_objAddressService.ServiceField1Value = Converter.CastToDouble(GetControlValueContaining(m_SERVICEFIELD1EditBox));
                }
            }

            if (GetControlValueContaining(m_SERVICEFIELD2EditBox) != null)
            {
                if (Converter.CastToDouble(GetControlValueContaining(m_SERVICEFIELD2EditBox)) == NullDefault.DoubleDefault)
                {
                    p_objAddressService.ServiceField2Value = p_dDefaultValues[1];
                }
                else
                {
                    p_objAddressService.ServiceField2Value = Converter.CastToDouble(GetControlValueContaining(m_SERVICEFIELD2EditBox));
                }
            }

            if (GetControlValueContaining(m_SERVICEFIELD3EditBox) != null)
            {
                if (Converter.CastToDouble(GetControlValueContaining(m_SERVICEFIELD3EditBox)) == NullDefault.DoubleDefault)
                {
                    p_objAddressService.ServiceField3Value = p_dDefaultValues[2];
                }
                else
                {
                    p_objAddressService.ServiceField3Value = Converter.CastToDouble(GetControlValueContaining(m_SERVICEFIELD3EditBox));
                }
            }

            return res;
        }

        /// <summary>
        /// Builds a new account collection for the current user, filters it by the address key, and
        /// loads the active or initiated accounts there. The out flag becomes true only when that
        /// load succeeds and returns at least one account. A failed load or failed creation adds an
        /// error and leaves the flag false.
        /// </summary>
        private Result GetActiveOrInitiatedAccounts(int p_iAddressKey, out bool p_bIsActiveOrInitiatedAccountsExists)
        {
            Result res = Result.Success;
            p_bIsActiveOrInitiatedAccountsExists = false;
            IAccountCollection accounts = this.NewComponent(m_ACCOUNTSMoniker, this.CurrentUser) as IAccountCollection;

            if (accounts != null)
            {
                accounts.Address = p_iAddressKey;
                res += accounts.LoadActiveOrInitiatedAccounts();
                
                if ( res.IsSuccess )
                {
                    if (accounts.Count > 0)
                    {
                        p_bIsActiveOrInitiatedAccountsExists = true;
                    }
                }
                else
                {
                    res += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to load AccountCollection in GetActiveOrInitiatedAccounts().");
                }
            }
            else
            {
                res += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Unable to create AccountCollection component in GetActiveOrInitiatedAccounts().");
            }

            return res;
        }
    }
    #endregion ManageAddressServiceApplet
}
