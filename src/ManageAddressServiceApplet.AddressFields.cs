/*
 * Builds and fills parts of the address service applet's page: it renders the quantity-field and
 * garbage-field sections into one shared view slot, fills the meter detail edit boxes, drops
 * address service position entries from CompList, and asks the user to confirm a save. Each
 * section renderer follows one path: check that the service has fields, swap the shared view to
 * the fields page, find and clear its group area, measure the longest texts with a GetLength
 * method, then lay out controls through a DynamicGUI. Every method gathers outcomes into a Result
 * with +=, checks IsSuccess after each step, and on a failed step adds an error Result naming the
 * method and stops. Both sections use the same view slot and group area, and each clears the area
 * first, so the section rendered later replaces the other's controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Welririx.Core;
using Welririx.UI;
using Welririx.UI.Web.Controls;
using Welririx.Core.Business;
using Business = Welririx.Core.Business;
using Welririx;
using Welririx.Billing;
using Welririx.Search;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.Localization;


namespace Welririx.Property
{
    /// <summary>
    /// Manage Address Service Applet - handles Address service creation or update.
    /// </summary>
    public partial class ManageAddressServiceApplet : InfoViewerApplet
    {
        #region METHODS


        /// <summary>
        /// Method displays the Quantity items of the Service
        /// </summary>
        /// <param name="p_dgAddrTmpltServices">DynamicGUI container</param>
        /// <param name="p_objQuantityItems">QuantityItem collection object to display</param>
        /// <param name="p_iQtyItemCtrlRowPosition">position at which Quantity item control to be displayed</param>
        /// <param name="p_iQtyItemLength">Length of the column</param>
        /// <param name="p_sQtyFieldKey">QuantityFieldKey for which the item belongs to</param>
        /// <param name="p_objAddressService">AddressService for which the QuantityItems to get added to</param>
        /// <returns>SUCCESS/FAILURE</returns>
        private Result RenderQuantityItems(DynamicGUI p_dgAddrTmpltServices, IQuantityItemCollection p_objQuantityItems,
            Int32 p_iQtyItemCtrlRowPosition, Int32 p_iQtyItemLength, String p_sQtyFieldKey, IAddressService p_objAddressService)
        {
            // Starts as Success and every later step is added into it with +=; the loop below
            // checks IsSuccess before each item, so one failure stops the rest of the rendering.
            Result l_rResult = Result.Success;

            //Create AddressQtyField Object to use for the usage of the AddressQtyItem
            IAddressQuantityField l_iaqfAddrQtyField =
                NewComponent(m_ADDRESSQUANTITYFIELDMoniker, CurrentUser) as IAddressQuantityField;

            //Based on the count set the Collection and Object
            if (l_iaqfAddrQtyField != null)
            {
                // A fresh AddressQuantityField component is handed to SetAddressQtyFields with the
                // field key parsed to an integer; the quantity lookups and new items further down
                // all go through this same object, so it has to be set up before any control is
                // built.
                l_rResult += SetAddressQtyFields(p_objAddressService, l_iaqfAddrQtyField,
                    Converter.CastToInt(p_sQtyFieldKey));
            }
            else
            {
                // Without the component nothing below can run, so this error makes the result fail
                // and the whole rendering block is skipped.
                l_rResult += new Result(this, AppletResultCodes.NULLComponent,
                    ResultSeverity.Error, "Unable to create AddressQtyField in RenderQuantityItems().");
            }

            // Rendering starts only if the component exists and SetAddressQtyFields reported
            // success.
            if (l_rResult.IsSuccess)
            {
                // Per-item scratch values, declared once and reassigned on every pass of the loop.
                Int32 l_iRowPosition = 0;
                String l_sRange = Business.NullDefault.StringDefault;
                String l_sQuantityItemKey = Business.NullDefault.StringDefault;
                String l_sMinValue = Business.NullDefault.StringDefault;
                String l_sMaxValue = Business.NullDefault.StringDefault;
                Int32 l_QuantityValue = Business.NullDefault.IntDefault;
                IAddressQuantityItem l_iaqiAddrQtyItem;

                //foreach (QuantityItem loop
                foreach (IQuantityItem l_iqiQtyItem in p_objQuantityItems)
                {
                    //If fail break out of loop
                    if (!l_rResult.IsSuccess)
                    {
                        break;
                    }

                    //Reset Row Position
                    l_iRowPosition = 2;

                    //Create TextTemplate for QuantityItem
                    l_sRange = Business.NullDefault.StringDefault;
                    // The quantity item key becomes the suffix of every control ID made for this
                    // item (ttQtyItem, lblQtyItem, ebQtyItemAtAddress, lblQtyItemRange), so two
                    // items get the same IDs only if their keys repeat.
                    l_sQuantityItemKey = Converter.CastToString(l_iqiQtyItem.QuantityItemKey);
                    // The template width is the longest quantity item length times 9; for example,
                    // a length of 9 from GetLengthForAddressQuantityField gives 81. The two
                    // position arguments are the item's own step counter, set to 2 just above, and
                    // p_iQtyItemCtrlRowPosition, which grows by one per finished item.
                    l_rResult += p_dgAddrTmpltServices.AddTextTemplate("ttQtyItem" + l_sQuantityItemKey,
                        "{img:Billing\\Account\\ServiceApplet\\Bullet2.gif} {0}",
                        p_iQtyItemLength * 9, false,
                        l_iRowPosition, p_iQtyItemCtrlRowPosition);

                    //If successful add label and quantity item edit box
                    if (l_rResult.IsSuccess)
                    {
                        // The title label is parented under the item's text template, so SetParent
                        // has to name the template that was just added.
                        p_dgAddrTmpltServices.SetParent("ttQtyItem" + l_sQuantityItemKey);
                        //Add Quantity Item Label
                        l_rResult += p_dgAddrTmpltServices.AddLabel("lblQtyItem" + l_sQuantityItemKey,
                            l_iqiQtyItem.Title,
                            Business.NullDefault.StringDefault, false,
                            DynamicGUI.ControlAlignment.Left, false, 0,
                            l_iqiQtyItem.Title, true);

                        //Add Quantity Item Edit Box
                        if (l_rResult.IsSuccess)
                        {
                            // The edit box and range label go into the group area whose ID is
                            // gaQtyField plus the field key, so a control with that ID must
                            // already exist in the DynamicGUI when this method runs.
                            p_dgAddrTmpltServices.SetParent("gaQtyField" + p_sQtyFieldKey);
                            // The step counter moves 2, 3, 4 across the template, edit box and
                            // range label of the same item.
                            l_iRowPosition = l_iRowPosition + 1;
                            
                            // add edit box for the quantity item with the associated attribute
                            // min and max value for the quantity item
                            l_sMaxValue = Converter.CastToString(l_iqiQtyItem.MaximumQuantity) == "0" ? "9999" : Converter.CastToString(l_iqiQtyItem.MaximumQuantity);
                            // Just above, a maximum of 0 is read as no upper limit and replaced by
                            // 9999 for the edit box, while the minimum is passed through as text.
                            // For example, min 1 and max 0 give an edit box bounded 1 to 9999.
                            l_sMinValue = Converter.CastToString(l_iqiQtyItem.MinumumQuantity);

                            // for existing service
                            if (p_objAddressService.AddressServiceKey > 1)
                            {
                                 // Keys above 1 are treated as a saved service whose current
                                 // quantity is read back; keys of 1 or less take the new-service
                                 // branch, which shows the item's default quantity. The value is
                                 // reset first, so each lookup starts from the default rather than
                                 // from the previous item's number.
                                 l_QuantityValue = Business.NullDefault.IntDefault;

                                 // The stored quantity is looked up by item key, the
                                 // AddressQuantityField object and the numeric field key, and
                                 // comes back through the ref argument.
                                 l_rResult += GetAddressQuantityItemValue(l_iqiQtyItem.QuantityItemKey,
                                         ref l_QuantityValue,
                                         l_iaqfAddrQtyField, Converter.CastToInt(p_sQtyFieldKey),
                                         p_objAddressService);

                                 if (l_rResult.IsSuccess)
                                 {
                                     // The edit box is bound to the
                                     // AddressQtyItem.QuantityAtAddress attribute under the
                                     // address quantity item moniker and uses the whole-number
                                     // money format with the min and max strings worked out above.
                                     // It also gets a text made of the title and description
                                     // joined by a dash.
                                     l_rResult += p_dgAddrTmpltServices.AddEditBox("ebQtyItemAtAddress" + l_sQuantityItemKey,
                                         Converter.CastToString(l_QuantityValue),
                                         false, 4, m_ADDRESSQUANTITYITEMMoniker,
                                         "AddressQtyItem.QuantityAtAddress",              //Attribute
                                         EditBox.TextFormats.MoneyWholeNumber,
                                         true, true,
                                         50, l_sMaxValue, l_sMinValue,
                                         Business.NullDefault.StringDefault, Business.NullDefault.StringDefault, Business.NullDefault.StringDefault,
                                         l_iqiQtyItem.Title + "-" + l_iqiQtyItem.Description,
                                         1, false, 0,
                                         l_iRowPosition, p_iQtyItemCtrlRowPosition);
                                     // Each failure branch adds its own error Result before
                                     // breaking, so the caller gets a message that names the step
                                     // that failed.
                                     if (!l_rResult.IsSuccess)
                                     {
                                         l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                                             ResultSeverity.Error,
                                             "Unable to add EditBox object in RenderQuantityItems().");
                                         break;
                                     }
                                 }
                                 else
                                 {
                                     // A failed quantity lookup stops the loop, so no edit box is
                                     // added for this item or for any later one.
                                     l_rResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, 
                                         "Unable to get Quantity item value to display in Quantity Item edit box in RenderQuantityItems().");
                                     break;
                                 }
                            }
                            else
                            {
                                    // For a new service, the edit box starts at the item's
                                    // DefaultQuantity and uses the same binding, format and limits
                                    // as the existing-service box.
                                    l_rResult += p_dgAddrTmpltServices.AddEditBox("ebQtyItemAtAddress" + l_sQuantityItemKey,
                                    Converter.CastToString(l_iqiQtyItem.DefaultQuantity),
                                    false, 4, m_ADDRESSQUANTITYITEMMoniker,
                                    "AddressQtyItem.QuantityAtAddress",              //Attribute
                                    EditBox.TextFormats.MoneyWholeNumber,
                                    true, true,
                                    50, l_sMaxValue, l_sMinValue,
                                    Business.NullDefault.StringDefault, Business.NullDefault.StringDefault, Business.NullDefault.StringDefault,
                                    l_iqiQtyItem.Title + "-" + l_iqiQtyItem.Description,
                                    1, false, 0,
                                    l_iRowPosition, p_iQtyItemCtrlRowPosition);


                                 // A matching AddressQuantityItem is created only after the box
                                 // has been added. It is linked to the quantity item key and to
                                 // this service's key and then added to the field object passed to
                                 // SetAddressQtyFields, so that object gains an item for each edit
                                 // box rendered for a new service whenever the component can be
                                 // created.
                                 if (l_rResult.IsSuccess)
                                 {
                                     //Create new AddressQtyItem
                                     l_iaqiAddrQtyItem = NewComponent(m_ADDRESSQUANTITYITEMMoniker, CurrentUser)
                                         as IAddressQuantityItem;
 
                                     if (l_iaqiAddrQtyItem != null)
                                     {
                                         //Set the QuantityItemKey
                                         l_iaqiAddrQtyItem.QuantityItem.QuantityItemKey =
                                             l_iqiQtyItem.QuantityItemKey;
 
                                         //Set the AddressService Key
                                         l_iaqiAddrQtyItem.AddressService.AddressServiceKey =
                                             p_objAddressService.AddressServiceKey;
 
                                         //Make sure each entry to the collection is unique
                                         l_rResult += l_iaqfAddrQtyField.AddressQuantityItems.Add(l_iaqiAddrQtyItem);
                                     }
                                 }
                                 else
                                 {
                                     l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                                         ResultSeverity.Error,
                                         "Unable to add EditBox object in RenderQuantityItems().");
                                     break;
                                 }
                            }
                        }
                        else
                        {
                            // If the title label fails, neither the edit box nor the range label
                            // is attempted for this item.
                            l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                                ResultSeverity.Error,
                                "Unable to add Label object in RenderQuantityItems().");
                            break;
                        }

                        //Add Quantity item Range
                        if (l_rResult.IsSuccess)
                        {
                            // The range label sits one step after the edit box.
                            l_iRowPosition = l_iRowPosition + 1;
                            // The label shows the range in red as (min-max), with a question mark
                            // for an unbounded maximum. For example, min 1 and max 0 read (1-?),
                            // while min 2 and max 10 read (2-10). This differs from the edit box,
                            // which uses 9999 for the same case.
                            if (l_iqiQtyItem.MaximumQuantity == 0)
                            {
                                l_sMaxValue = "?";
                            }
                            else
                            {
                                l_sMaxValue = Converter.CastToString(l_iqiQtyItem.MaximumQuantity);
                            }
                            p_dgAddrTmpltServices.SetParent("gaQtyField" + p_sQtyFieldKey);
                           
                            // Once this label is placed, p_iQtyItemCtrlRowPosition moves on by
                            // one, so the next item's template, edit box and range label land on
                            // the next row. The parameter is passed by value, so the caller's
                            // counter keeps its value.
                            l_rResult += p_dgAddrTmpltServices.AddLabel("lblQtyItemRange" + l_sQuantityItemKey,
                                "<font color=red>(" + Converter.CastToString(l_iqiQtyItem.MinumumQuantity) + "-" + l_sMaxValue + ")</font>",
                                true, Business.NullDefault.StringDefault,
                                Business.NullDefault.StringDefault,
                                true, 50, l_iRowPosition, p_iQtyItemCtrlRowPosition);
                            
                            //If fail show error on client
                            if (l_rResult.IsSuccess)
                            {
                                //Move to next label/edit box in Quantity field
                                p_iQtyItemCtrlRowPosition = p_iQtyItemCtrlRowPosition + 1;
                            }
                            else
                            {
                                l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                                    ResultSeverity.Error,
                                    "Unable to add Label object in RenderQuantityItems().");                                    
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A failed text template stops the loop before any label or edit box is
                        // added for that item.
                        l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                            ResultSeverity.Error,
                            "Unable to add TextTemplate object in RenderQuantityItems().");
                        break;
                    }
                }
            }              
            // The combined result is returned; any break leaves it failed, with an error that
            // describes the step that stopped the loop.
            return l_rResult;
        }

        /// <summary>
        /// method adds the Content to display the AddressGarbageField section
        /// </summary>                
        /// <param name="p_objAddressService">AddressService for which the AddressGarbageFields to render</param>
        /// <returns>SUCCESS/FAILURE</returns>
        private Result RenderAddressGarbageFieldsSection(IAddressService p_objAddressService)
        {            
            // The garbage-field section is rendered only when the service has at least one
            // AddressGarbageField; otherwise the shared view slot is swapped to the blank page.
            Result l_rResult = Result.Success;

            if (p_objAddressService.AddressGarbageFields.Count > 0)
            {
                // The shared quantity/garbage view slot is swapped to the fields page, and this
                // method then looks up that page's group area by ID.
                l_rResult += this.SwapView(m_UCCQUANTITYGARBAGEField,
                    PagePath + "/" + m_ADDRESSQTYGARBAGESERVICEPOSFIELDSPage);


                if (l_rResult.IsSuccess)
                {
                    // The group area belongs to the page that was swapped in, so FindControl is
                    // called only after a successful swap; a null result becomes a NULLControl
                    // error.
                    GroupArea l_gaAddrGarbageField =
                        FindControl(m_QTYGARBAGESERVICEPOSFIELDGroupArea) as GroupArea;

                    if (l_gaAddrGarbageField != null)
                    {
                        Int32 l_iGarbageFieldLength = Business.NullDefault.IntDefault;
                        Int32 l_iGarbageItemLength = Business.NullDefault.IntDefault;

                        // The title and icon are set and existing child controls are cleared
                        // before building, so controls left by an earlier render of this section
                        // or of the quantity section do not stay inside the area.
                        l_gaAddrGarbageField.Title = "GARBAGE FIELDS";
                        l_gaAddrGarbageField.IconUrl = "Billing\\Account\\ServiceApplet\\32x32_GarbageFields.gif";
                        l_gaAddrGarbageField.Controls.Clear();                                    

                        // DynamicGUI wraps the group area, and SetToDefaultParent points new
                        // controls at its root before the field renderer starts moving the parent
                        // around.
                        DynamicGUI l_dgAddressServices = new DynamicGUI(l_gaAddrGarbageField);
                        l_dgAddressServices.SetToDefaultParent();

                        //**GET THE LENGTH OF THE LONGEST GARBAGE FIELD AND GARBAGE ITEM CONTROLS TO DISPLAY FOR BULLET POINTS

                        if (l_rResult.IsSuccess)
                        {
                            // Lengths are measured before any control is added, because the
                            // template widths in RenderAddressGarbageField depend on the longest
                            // title-plus-description and the longest capacity text.
                            l_rResult += GetLengthForAddressGarbageField(p_objAddressService.AddressGarbageFields,
                                ref l_iGarbageFieldLength, ref l_iGarbageItemLength);
                        }

                        //**DISPLAY THE GARBAGE FIELD SECTION
                        if (l_rResult.IsSuccess)
                        {
                            l_rResult += RenderAddressGarbageField(l_dgAddressServices,
                                p_objAddressService.AddressGarbageFields,
                                l_iGarbageFieldLength, l_iGarbageItemLength,
                                p_objAddressService);
                        }

                    }
                    else
                    {
                        // Reached when the swapped-in page has no control with the expected group
                        // area ID.
                        l_rResult += new Result(this, AppletResultCodes.NULLControl,
                            ResultSeverity.Error,
                            "Null control gaQtyGarbageServicePosField in RenderAddressGarbageFieldsSection().");
                    }
                }
                else
                {
                    // A failed swap skips the lookup and the rendering entirely.
                    l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                        ResultSeverity.Error,
                        "Unable to Swap AddressQtyGarbageServicePosFields.ascx page in RenderAddressGarbageFieldsSection().");
                }
            }
            else
            {
                // With no garbage fields the slot is still swapped, to the blank page, so that it
                // does not keep showing the fields page.
                l_rResult += this.SwapView(m_UCCQUANTITYGARBAGEField,
                            PagePath + m_ADDRESSSERVICEBLANKPage);
            }
            return l_rResult;
        }

        /// <summary>
        /// method gets the length for the bullet points in the Garbage Field section
        /// </summary>
        /// <param name="p_objGarbageFields">AddressGarbageField collection object to display</param>
        /// <param name="p_iGarbageFieldLength">length of the longest Garbage Field object to display</param>
        /// <param name="p_iGarbageItemLength">length of the longest Garbage Item object to display</param>
        /// <returns>SUCCESS/FAILURE</returns>
        private Result GetLengthForAddressGarbageField(IAddressGarbageFieldCollection p_objGarbageFields,
            ref Int32 p_iGarbageFieldLength, ref Int32 p_iGarbageItemLength)
        {
            // Both ref arguments act as running maximums: only longer texts raise them, and the
            // caller's starting values act as the floor. For fields, the test uses title plus " -
            // " plus description but stores that sum plus 20. For example, a title of 5 and a
            // description of 10 make 18, which is stored as 38; a later field of 30 is not above
            // 38, so 38 stays.
            Result l_rResult = Result.Success;
            
            //***SEARCH FOR THE LONGEST GARBAGE FIELD OBJECT TO USE IN THE BULLET POINT
            foreach (IAddressGarbageField l_iagfAddrGarbageField in p_objGarbageFields)
            {
                //If the length of this GarbageFieldTitle is longer, then
                //Extend the bullets
                if ((l_iagfAddrGarbageField.GarbageField.Title.Length + (" - ").Length +
                    l_iagfAddrGarbageField.GarbageField.Description.Length) >
                    p_iGarbageFieldLength)
                {
                    //Set the size for the Bullets 20 extra chars
                    p_iGarbageFieldLength = (l_iagfAddrGarbageField.GarbageField.Title.Length +
                        (" - ").Length +
                        l_iagfAddrGarbageField.GarbageField.Description.Length) + 20;
                }

                // The item length is the capacity written as text, one space, then the capacity
                // unit, stored with no padding; for example, capacity 96 and unit Gal give 2 + 1 +
                // 3 = 6. Items of every field feed the same single maximum.
                foreach (IAddressGarbageItem l_iagiAddrGarbageItem in l_iagfAddrGarbageField.AddressGarbageItems)
                {
                    //If the length of this GarbageItemCapacity is longer, then
                    //Extend the bullets                   
                    if ((Converter.CastToString(l_iagiAddrGarbageItem.GarbageItem.Capacity).Length +
                        (" ").Length +
                        (l_iagiAddrGarbageItem.GarbageItem.CapacityUOM).Length) > p_iGarbageItemLength)
                    {
                        //Set the size for the Bullets
                        p_iGarbageItemLength = Converter.CastToString(l_iagiAddrGarbageItem.GarbageItem.Capacity).Length +
                            ((" ").Length + (l_iagiAddrGarbageItem.GarbageItem.CapacityUOM).Length);
                    }
                }                
            }
            // Always returns Success, because no step here adds an error.
            return l_rResult;
        }

        /// <summary>
        /// Method displays the Garbage Field Section information
        /// </summary>                
        /// <param name="p_dgAddressServices">DynamicGUI container}</param>
        /// <param name="p_objGarbageFields">AddressGarbageField collection object to display</param>
        /// <param name="p_iGarbageFieldLength">length of the longest Garbage Field object to display</param>
        /// <param name="p_iGarbageItemLength">length of the longest Garbage Item object to display</param>
        /// <param name="p_objAddressService">AddressService to render the garbage fields</param>
        /// <returns>SUCCESS/FAILURE</returns>
        private Result RenderAddressGarbageField(DynamicGUI p_dgAddressServices,
            IAddressGarbageFieldCollection p_objGarbageFields,
            Int32 p_iGarbageFieldLength, Int32 p_iGarbageItemLength,
            IAddressService p_objAddressService)
        {
            // For each garbage field, two sibling group areas are built at the default parent:
            // gaGarbageFieldT plus the key holds a bulleted title label, and gaGarbageField plus
            // the key holds the contents line and the item controls. The loop stops at the first
            // failed step.
            Result l_rResult = Result.Success;

            // Set to 2 whenever a contents line is rendered, which places that template two steps
            // down from the field's own template.
            Int32 l_iRowPositionInIndex = Business.NullDefault.IntDefault;

            Int32 l_iRowPosition;
            Int32 l_iGarbageFieldCtrlRowPosition;

            String l_sGarbageFieldKey;
            GroupArea l_gaAddrGarbageItems;

            //foreach (QuantityItem loop
            foreach (IAddressGarbageField l_iagfAddrGarbageField in p_objGarbageFields)
            {
                //If fail break out of loop
                if (!l_rResult.IsSuccess)
                {
                    break;
                }

                //Position to display the GarbageField
                l_iRowPosition = 1;
                // The control row counter restarts for every field, because each field gets its
                // own pair of group areas.
                l_iGarbageFieldCtrlRowPosition = Business.NullDefault.IntDefault;

                //CREATE GROUPAREA FOR GARBAGE FIELD
                l_sGarbageFieldKey = Converter.CastToString(l_iagfAddrGarbageField.GarbageField.GarbageFieldKey);
                // The parent goes back to the root before the field's outer group area is added,
                // so each field's areas sit at the same level instead of nesting inside the
                // previous field.
                p_dgAddressServices.SetToDefaultParent();
                GroupArea l_gaAddrGarbageField = new GroupArea();
                l_gaAddrGarbageField.ID = "gaGarbageFieldT" + l_sGarbageFieldKey;
                l_rResult += p_dgAddressServices.AddGroupArea(l_gaAddrGarbageField);

                //Create TextTemplate for GarbageField
                if (l_rResult.IsSuccess)
                {
                    p_dgAddressServices.SetParent("gaGarbageFieldT" + l_sGarbageFieldKey);
                    // The template width is the field length times 8; for example, 38 from
                    // GetLengthForAddressGarbageField gives 304.
                    l_rResult += p_dgAddressServices.AddTextTemplate("ttGarbageField" + l_sGarbageFieldKey,
                        "{img:BulletImage.gif}{0}",
                        p_iGarbageFieldLength * 8 , false,
                        l_iRowPosition, l_iGarbageFieldCtrlRowPosition);

                    //Add GarbageField label
                    if (l_rResult.IsSuccess)
                    {
                        p_dgAddressServices.SetParent("ttGarbageField" + l_sGarbageFieldKey);

                        // When the description equals the default string, only the title is shown;
                        // otherwise title and description are joined by " - ", which is the same
                        // text the length measurement counted.
                        if (l_iagfAddrGarbageField.GarbageField.Description.Equals(Business.NullDefault.StringDefault))
                        {
                            l_rResult += p_dgAddressServices.AddLabel("lblGarbageField" + l_sGarbageFieldKey,
                                    l_iagfAddrGarbageField.GarbageField.Title,
                                    Business.NullDefault.StringDefault, false,
                                    DynamicGUI.ControlAlignment.Left, false,
                                    Business.NullDefault.IntDefault,
                                    l_iagfAddrGarbageField.GarbageField.Title, true);
                        }
                        else
                        {
                            l_rResult += p_dgAddressServices.AddLabel("lblGarbageField" + l_sGarbageFieldKey,
                                l_iagfAddrGarbageField.GarbageField.Title + " - " +
                                l_iagfAddrGarbageField.GarbageField.Description,
                                Business.NullDefault.StringDefault, false,
                                DynamicGUI.ControlAlignment.Left, false,
                                Business.NullDefault.IntDefault,
                                l_iagfAddrGarbageField.GarbageField.Title + " - " +
                                l_iagfAddrGarbageField.GarbageField.Description, true);
                        }

                        //Create an expandable group
                        if (l_rResult.IsSuccess)
                        {
                            l_iRowPosition = l_iRowPosition + 1;

                            // The parent goes back to the root again, so the items group area
                            // becomes a sibling of the title area rather than a child of the text
                            // template.
                            p_dgAddressServices.SetToDefaultParent();

                            l_gaAddrGarbageItems = new GroupArea();
                            l_gaAddrGarbageItems.ID = "gaGarbageField" + l_sGarbageFieldKey;
                            l_gaAddrGarbageItems.IndentAutoLayout = true;
                            l_gaAddrGarbageItems.LayoutStyle = GroupArea.AutoLayoutStyle.Flow;
                            l_gaAddrGarbageItems.FollowsBottomEdge = false;
                            l_rResult += p_dgAddressServices.AddGroupArea(l_gaAddrGarbageItems);
                            
                            //Add the contents section for Garbage Field
                            if (l_rResult.IsSuccess)
                            {
                                // Later controls for this field go into the items area; a field
                                // without items leaves that area empty and skips the contents
                                // line.
                                p_dgAddressServices.SetParent("gaGarbageField" + l_sGarbageFieldKey);

                                //Add the contents section if exist
                                if (l_iagfAddrGarbageField.AddressGarbageItems.Count > 0)
                                {
                                    l_iRowPositionInIndex = 2; //This offset 2 positioned down from the TextTemplate
                                    // The contents template width is the length of "Contents - "
                                    // (11) plus the contents text, times 9; for example, contents
                                    // of 5 characters give (11 + 5) * 9 = 144.
                                    l_rResult += p_dgAddressServices.AddTextTemplate("ttGarbageFieldContent" +
                                        l_sGarbageFieldKey,
                                        "{img:Billing\\Account\\ServiceApplet\\Bullet2.gif} {0}",
                                        ("Contents - ".Length + l_iagfAddrGarbageField.GarbageField.Contents.Length) * 9,
                                        false,
                                        l_iRowPositionInIndex, l_iGarbageFieldCtrlRowPosition);
                                    //Use this as the start to calculate all the other spots
                                    if (l_rResult.IsSuccess)
                                    {
                                        // The contents label is parented under its template and
                                        // shows "Contents - " followed by the field's contents
                                        // text.
                                        p_dgAddressServices.SetParent("ttGarbageFieldContent" + l_sGarbageFieldKey);
                                        p_dgAddressServices.AddLabel("lblGarbageFieldContent" + l_sGarbageFieldKey,
                                            "Contents - " + l_iagfAddrGarbageField.GarbageField.Contents,
                                            Business.NullDefault.StringDefault, false,
                                            DynamicGUI.ControlAlignment.Left, false,
                                            Business.NullDefault.IntDefault,
                                            l_iagfAddrGarbageField.GarbageField.Contents, true);
                                    }
                                    else
                                    {
                                        l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                                            ResultSeverity.Error,
                                            "Unable to add TextTemplate object in RenderAddressGarbageField().");
                                        // The break stops the remaining fields as well as this
                                        // one.
                                        break;
                                    }

                                    //Account for the Height of the TextTemplate
                                    l_iGarbageFieldCtrlRowPosition = l_iGarbageFieldCtrlRowPosition + 1;
                                    p_dgAddressServices.SetParent("gaGarbageField" + l_sGarbageFieldKey);

                                    // The item renderer receives the row counter already moved one
                                    // past the contents template, the items area as the current
                                    // parent, the item length from the measurement, and the
                                    // service.
                                    l_rResult += RenderAddressGarbageitem(p_dgAddressServices,
                                        l_iagfAddrGarbageField.AddressGarbageItems,
                                        l_iagfAddrGarbageField,
                                        p_iGarbageItemLength,
                                        l_iGarbageFieldCtrlRowPosition, 
                                        p_objAddressService);
                                    if (!l_rResult.IsSuccess)
                                    {
                                        l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                                            ResultSeverity.Error,
                                            "Unable to render AddressGarbageitem in RenderAddressGarbageField().");
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                                    ResultSeverity.Error,
                                    "Unable to add GroupArea object in RenderAddressGarbageField().");
                                break;
                            }
                        }
                        else
                        {
                            l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                                ResultSeverity.Error,
                                "Unable to add Label object in RenderAddressGarbageField().");
                            break;
                        }
                    }
                    else
                    {
                        l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                            ResultSeverity.Error,
                            "Unable to add TextTemplate object in RenderAddressGarbageField().");
                        break;
                    }
                }
                else
                {
                    // If the outer group area cannot be added, no template or label is attempted
                    // for this field.
                    l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                        ResultSeverity.Error,
                        "Unable to add GroupArea object in RenderAddressGarbageField().");
                    break;
                }
            }
            return l_rResult;
        }

        /// <summary>
        /// Method sets the Meter information - All null value are set to String.Empty
        /// </summary>              
        /// <param name="p_sMeterID">Meter id to set for the meter information</param>
        /// <param name="p_sMeterType">Meter type to set for the meter information</param>
        /// <param name="p_dtInstalledDateTime">meter install date time to set for the meter information</param> 
        /// <param name="p_sRouteID">route id to set for the meter information</param>
        /// <param name="p_iRouteSeq">meter route sequence to set for the meter information</param>                        
        /// <returns>SUCCESS/FAILURE</returns>
        private Result SetMeterDetailSectionControlsValue(String p_sMeterID, String p_sMeterType, DateTime p_dtInstalledDateTime,
            String p_sRouteID, Int32 p_iRouteSeq)
        {
            // Writes the five meter values into their edit boxes. An install time equal to the
            // default DateTime and a route sequence of 0 or less are written as the default string
            // instead. All five setters run even when one fails, and their results are combined
            // and returned together.
            Result l_rResult = Result.Success;

            // Set Meter ID
            l_rResult += SetControlValueContaining(m_METERIDEditBox, p_sMeterID);                    
            
            // Set Meter Type
            l_rResult += SetControlValueContaining(m_METERTYPEEditBox, p_sMeterType);

            // Set Meter Installed DateTime
            if (!p_dtInstalledDateTime.Equals(Business.NullDefault.DateTimeDefault))
            {
                l_rResult += SetControlValueContaining(m_INSTALLEDDATEEditBox, p_dtInstalledDateTime);
            }
            else 
            {
                l_rResult += SetControlValueContaining(m_INSTALLEDDATEEditBox, Business.NullDefault.StringDefault);
            }
            
            // Set Route ID
            l_rResult += SetControlValueContaining(m_ROUTEIDEditBox, p_sRouteID);

            // Set Route Sequence
            if (p_iRouteSeq > 0)
            {
                // For example, a sequence of 7 is written as 7, while 0 or -1 writes the default
                // string.
                l_rResult += SetControlValueContaining(m_ROUTESEQUENCEEditBox, p_iRouteSeq);
            }
            else
            {
                l_rResult += SetControlValueContaining(m_ROUTESEQUENCEEditBox, Business.NullDefault.StringDefault);
            }
            
            return l_rResult;
        }

        /// <summary>
        /// Method removes the AddressServicePosition objects from complist
        /// </summary>     
        /// <param name="p_objAddressService">AddressService for which the AddressServicePositions to remove</param>
        /// <returns>SUCCESS/FAILURE</returns>
        private Result RemoveAddressServicePositionsFromCompList(IAddressService p_objAddressService)
        {
            // Works in two passes: it first collects the integer suffixes of every CompList key
            // that contains ADDRESSSERVICEPOSITION in any letter case, then removes the entries.
            // This way CompList is not changed while it is being enumerated.
            Result l_rResult = Result.Success;

            Int32 l_iControlIDSuffix = Business.NullDefault.IntDefault;
            
            List<Int32> l_lstControlIndex = new List<Int32>();

            foreach (DictionaryEntry l_deItemCompList in CompList)
            {
                //Get the control id and check to see if the that is for AddressServicePositon.
                //Uppercase it for comparisons
                if (Converter.CastToString(l_deItemCompList.Key).ToUpper().Contains("ADDRESSSERVICEPOSITION"))
                {
                    //Strip off the end to get the value of the integer suffix
                    l_iControlIDSuffix =
                        Converter.CastToInt(GetControlIDSuffix(Converter.CastToString(l_deItemCompList.Key)));
                    // Suffixes of 0 or below are dropped, and those entries stay in CompList.
                    if (l_iControlIDSuffix > 0)
                    {
                        l_lstControlIndex.Add(l_iControlIDSuffix);
                    }
                }

            }//foreach (DictionaryEntry loop

            if (l_lstControlIndex.Count > 0)
            {
                    foreach (Int32 item in l_lstControlIndex)
                    {
                        if (l_rResult.IsSuccess)
                        {
                            // The removal rebuilds the ID as AddressServicePosition_ followed by
                            // the number, so only an entry whose ID has exactly that form is
                            // targeted; for example, a suffix of 3 targets
                            // AddressServicePosition_3.
                            CompList.RemoveByID("AddressServicePosition_" +
                                (Converter.CastToString(item)));
                        }
                    }                 
            }
            return l_rResult;
        }

        /// <summary>
        /// method displays message to client to confirm to save AddressService
        /// </summary>
        /// <param name="addressService">address service to trigger save event</param>
        /// <returns>result</returns>
        private Result DisplayMessageContinueSaveAddressService(IAddressService addressService)
        {
            // Picks one localized message, loads the window title and opens a Yes/No box with
            // OnContinueSaveAddressService as its handler; the save itself does not happen in this
            // method.
            Result result = Result.Success;
            
            String l_sMessageString = Business.NullDefault.StringDefault;
           
            // The duplicate check comes first and takes priority over the asset type. The state
            // value behind m_ShowDuplicate has to hold a boxed bool for this cast to work.
            if (((bool)GetStateValue(m_ShowDuplicate)))
            {
                result += Core.ServerApplication.Strings.LoadLocalString(
                            ref l_sMessageString, this, m_INITIATEDACCOUNTDUPLICATEPositionAtAddress);
            }
            else
            {
                //If Metered Service remind user they will have to assign meter positions to this service
                if ((addressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.Meter) ||
                     (addressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.MeteredFieldAssessment) ||
                     (addressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.InspectableFieldAssessment))
                {
                    // Meter, MeteredFieldAssessment and InspectableFieldAssessment services all
                    // get the metered message, and every other asset type gets the non-metered
                    // one.
                    result += Core.ServerApplication.Strings.LoadLocalString(
                                ref l_sMessageString, this, m_INITIATEDMETEREDACCOUNTAtAddress);
                }
                else //Else its a generic service, so tell them so
                {
                    result += Core.ServerApplication.Strings.LoadLocalString(
                            ref l_sMessageString, this, m_INITIATEDNONMETEREDACCOUNTAtAddress);
                }
            }

            if (result.IsSuccess)
            {
                // A load that reports success but yields a null string, or one whose length is not
                // above NullDefault.IntDefault, still counts as an error, and no box is opened.
                if ((l_sMessageString != null) && (l_sMessageString.Length > Business.NullDefault.IntDefault))
                {
                    //Get the string for the message box title
                    String l_sMessageBoxtitle = Business.NullDefault.StringDefault;
                    result += Core.ServerApplication.Strings.LoadLocalString(ref l_sMessageBoxtitle, this, m_ADDRESSSERVICEWINDOWtitle);

                    if (result.IsSuccess)
                    {
                        //Open prompt box to ask to continue
                        if ((l_sMessageBoxtitle != null) && (l_sMessageBoxtitle.Length > Business.NullDefault.IntDefault))
                        {
                            // The box is sized by the manage-service window constants, registers
                            // OnContinueSaveAddressService as the callback and passes Yes as the
                            // button argument.
                            result += this.OpenMessageBox(
                                l_sMessageString,
                                CmdShowMessageBox.MessageBoxType.YesNo,
                                l_sMessageBoxtitle,
                                "", 
                                m_MANAGESERVICEWINDOWWIDTH, m_MANAGESERVICEWINDOWHEIGHT, true,
                                OnContinueSaveAddressService,
                                CmdShowMessageBox.MessageBoxButton.Yes);
                        }
                        else
                        {
                            result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error,
                                "Unable to load message title in DisplayMessageContinueSaveAddressService().");
                        }
                    }                    
                }
                else
                {
                    result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error,
                        "Unable to load message string in DisplayMessageContinueSaveAddressService().");
                }
            }

            // When LoadLocalString itself fails, its failure is returned without an added message
            // and no box is opened.
            return result;
        }

        /// <summary>
        /// method renders the Content to display the AddressQtyField section
        /// </summary>                
        /// <param name="p_objAddressService">AddressService for which the AddressQtyFields to render</param>
        /// <returns>SUCCESS/FAILURE</returns>
        private Result RenderAddressQtyFieldsSection(IAddressService p_objAddressService)
        {
            // Follows the same path as the garbage-field section: it needs at least one
            // AddressQuantityField, swaps the shared slot to the fields page, finds and clears the
            // same group area, measures, then renders. With no fields, the slot goes to the blank
            // page.
            Result l_rResult = Result.Success;

            if (p_objAddressService.AddressQuantityFields.Count > 0)
            {
                l_rResult += this.SwapView(m_UCCQUANTITYGARBAGEField,
                    PagePath + "/" + m_ADDRESSQTYGARBAGESERVICEPOSFIELDSPage);			

                if (l_rResult.IsSuccess)
                {
                    GroupArea l_gaAddrQuantityField =
                        FindControl(m_QTYGARBAGESERVICEPOSFIELDGroupArea) as GroupArea;

                    if (l_gaAddrQuantityField != null)
                    {
                        Int32 l_iQtyFieldLength = Business.NullDefault.IntDefault;
                        Int32 l_iQtyItemLength = Business.NullDefault.IntDefault;
                        // The item row counter starts at the default integer and reaches
                        // RenderAddressQuantityField unchanged, since measuring does not touch it.
                        Int32 l_iQtyItemCtrlRowPosition = Business.NullDefault.IntDefault;

                        // The title and icon mark the shared group area as the quantity section,
                        // and clearing its controls removes whatever an earlier render left there.
                        l_gaAddrQuantityField.Title = "QUANTITY FIELDS";
                        l_gaAddrQuantityField.IconUrl = "Billing\\Account\\ServiceApplet\\32x32_QuantityFields.gif";
                        l_gaAddrQuantityField.Controls.Clear();
                        DynamicGUI l_dgAddrTmpltServices =
                            new DynamicGUI(l_gaAddrQuantityField);
                        l_dgAddrTmpltServices.SetToDefaultParent();

                        /**GET THE LENGTH OF THE LONGEST QUANTITY FIELD AND QUANTITY ITEM CONTROLS TO DISPLAY FOR BULLET POINTS  **/
                        l_rResult += GetLengthForAddressQuantityField(p_objAddressService.AddressQuantityFields,
                                ref l_iQtyFieldLength, ref l_iQtyItemLength);

                        //**DISPLAY THE QUANTITY FIELD SECTION        
                        if (l_rResult.IsSuccess)
                        {
                            // Passes the field length, the starting row counter and the item
                            // length measured above, together with the service.
                            l_rResult += RenderAddressQuantityField(l_dgAddrTmpltServices,
                                p_objAddressService.AddressQuantityFields,
                                l_iQtyFieldLength, l_iQtyItemCtrlRowPosition, l_iQtyItemLength, p_objAddressService);
                        }

                    }
                    else
                    {
                        // Reached when the swapped-in page has no control with the expected group
                        // area ID.
                        l_rResult += new Result(this, AppletResultCodes.NULLControl,
                            ResultSeverity.Error, "Null Control gaQtyGarbageServicePosField in RenderAddressQtyFieldsSection().");
                    }
                }
                else
                {
                    l_rResult += new Result(this, AppletResultCodes.FAILEDOperation,
                        ResultSeverity.Error,
                        "Unable to swap AddressQtyGarbageServicePosFields.ascx page in RenderAddressQtyFieldsSection().");
                }
            }
            else
            {
                l_rResult += this.SwapView(m_UCCQUANTITYGARBAGEField,
                            PagePath + m_ADDRESSSERVICEBLANKPage);
            }

            return l_rResult;
        }

        /// <summary>
        /// method gets the length for the bullet points in the Quantity Field section
        /// </summary>
        /// <param name="p_objQuantityFields">AddressQuantityFields collection object to display</param>
        /// <param name="p_iQtyFieldLength">length of the longest address quantity field to display</param>
        /// <param name="p_iQtyItemLength">length of the longest address quantity item to display</param>
        /// <returns>SUCCESS/FAILURE</returns>
        private Result GetLengthForAddressQuantityField(IAddressQuantityFieldCollection p_objQuantityFields, 
            ref Int32 p_iQtyFieldLength, ref Int32 p_iQtyItemLength)
        {
            // As in the garbage measure, both ref values are running maximums and the method
            // always returns Success. Fields compare title plus " - " plus description but store
            // that sum plus 3; for example, a title of 6 and a description of 8 make 17, which is
            // stored as 20.
            Result l_rResult = Result.Success;

            //***SEARCH FOR THE LONGEST QUANTITY FIELD OBJECT TO USE IN THE BULLET POINT
            foreach (IAddressQuantityField l_iaqfAddrQtyField in p_objQuantityFields)
            {
                //If the length of this QuantityField is longer, then
                //Extend the bullets
                if ((l_iaqfAddrQtyField.QuantityField.Title.Length + (" - ").Length
                    + l_iaqfAddrQtyField.QuantityField.Description.Length) > p_iQtyFieldLength)
                {
                    //Set the size for the Bullets 3 extra chars
                    p_iQtyFieldLength = ((l_iaqfAddrQtyField.QuantityField.Title.Length + (" - ").Length)
                    + l_iaqfAddrQtyField.QuantityField.Description.Length) + 3;
                }

                // Items compare the title length plus 3 but store the title length plus 5, and
                // descriptions are not counted. For example, a 4-character title tests 7 against 0
                // and stores 9; a 5-character title then tests 8, which is not above 9, so 9
                // stays.
                foreach (IAddressQuantityItem l_iaqiAddrQtyItem in l_iaqfAddrQtyField.AddressQuantityItems)
                {
                    //If the length of this QuantityItem is longer, then
                    //Extend the bullets                   
                    if ((l_iaqiAddrQtyItem.QuantityItem.Title.Length + (" - ").Length) > p_iQtyItemLength)
                    {
                        //Set the size for the Bullets 5 extra chars
                        p_iQtyItemLength = (l_iaqiAddrQtyItem.QuantityItem.Title.Length + 5);
                    }
                }
            }            
            return l_rResult;
        }


        #endregion
    }
}
