using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddrBrowserDetailAppletBase.
    /// </summary>
    abstract public class AddrBrowserDetailAppletBase: BrowserDetailApplet
    {
        #region Private Members
        //the UCC control (container), that called this control when open detail is clicked
        private string m_strCallersUCCID = "";
        #endregion

        #region Protected consts

        /// <summary>
        /// ID under which SetDefaultValues registers the address component. Every GetByID in this
        /// class uses it, so both must change together.
        /// </summary>
        protected const string CMPNT_ADDRESS = "Address2";
        /// <summary>
        /// Names come in pairs, a plain one and one with a Street prefix. LoadCommonAddressControls
        /// tries the plain name first and the prefixed one only when the plain one is not found.
        /// </summary>
        protected const string CTRL_EB_STNUM = "ebStNum";
        protected const string CTRL_EB_STNUM2 = "StreetebStNum";
        protected const string CTRL_EB_STNUMHI = "ebStNumHigh";
        protected const string CTRL_EB_STNUMHI2 = "StreetebStNumHigh";
        protected const string CTRL_EB_STTO = "StreetebStTo";
        protected const string CTRL_EB_COMPDIR = "ebCompassDir";
        protected const string CTRL_EB_COMPDIR2 = "StreetebCompassDir";
        protected const string CTRL_EB_SUBDESG = "ebStSub";
        protected const string CTRL_EB_FLATNO = "StreetebFlatNum";
        protected const string CTRL_EB_HOUSENO = "StreetebHouseNumber";
        protected const string CTRL_LBL_SLASH = "SlashLabel";
        protected const string CTRL_LBL_TO = "ToLabel";
        
        #endregion

        #region Private members
        /// <summary>
        /// Maps each address edit box to whether it is shown. The bool is copied when the entry is
        /// added, so a later change to a CanShow flag takes effect only after the dictionary is
        /// rebuilt.
        /// </summary>
        private Dictionary<EditBox, bool> _controls;
        /// <summary>
        /// Out targets reused by LoadCommonAddressControls; after a call they still hold the last
        /// control found.
        /// </summary>
        private object _value;
        private object _control;
        #endregion

        #region Protected/Public Properties
        /// <summary>
        /// Indicates if the street/block number can be displayed on the form
        /// </summary>
        protected bool CanShowStreetNumber { get; set; }

        /// <summary>
        /// Indicates if the Subdesignation can be displayed on the form
        /// </summary>
        protected bool CanShowSubdesignation { get; set; }

        /// <summary>
        /// Indicates if the Compass can be displayed on the form
        /// </summary>
        protected bool CanShowCompass { get; set; }

        /// <summary>
        /// The type of the address being viewed or updated
        /// </summary>
        protected AddressType TypeOfAddress { get; set; }

        /// <summary>
        /// Controls that are indicated as being required during page post
        /// </summary>
        protected Dictionary<EditBox, bool> AddressControls
        {
            // Created on first read, so the getter never returns null, even after null was
            // assigned through the setter.
            get
            {
                if (_controls == null)
                {
                    _controls = new Dictionary<EditBox, bool>();
                }

                return _controls;
            }
            set
            {
                _controls = value;
            }
        }

        #endregion

        public AddrBrowserDetailAppletBase()
        {
        }

        #region Methods

        #region Protected Methods
        /// <summary>
        /// Called when time to visually show street block number field
        /// </summary>
        protected abstract void ShowBlockORStreetNumber();

        /// <summary>
        /// Called initially and after any field is loaded
        /// </summary>
        protected abstract void SetAddressFieldVisibility();

        /// <summary>
        /// Initializes address control based on type of address
        /// 
        /// Typically, auxiliaries use the base address fields, thus
        /// api specific needs to be indicated by api specific address controls
        /// </summary>
        protected abstract void InitializeAddress();

        /// <summary>
        /// When called, this method should load all base address fields
        /// </summary>
        protected abstract void LoadAddressControls();

        /// <summary>
        /// The component is registered only when the base defaults succeed; every later lookup by
        /// CMPNT_ADDRESS depends on it.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            if (result.IsSuccess)
            {
                this.CompList.Add("Welririx.Property.Address", CMPNT_ADDRESS);
            }
            return result;
        }

        protected override Result RetrieveStateSettings()
        {
            // The state key must match the one used in SaveStateSettings and CleanUpStateSettings.
            // Every SwapView in this class targets this caller ID.
            m_strCallersUCCID = (string)GetStateValue("m_strCallersUCCID");

            Result result = base.RetrieveStateSettings();

            return result;
        }

        protected override Result InitialLoad()
        {
            // If hiding the info button fails, nothing else here runs, including base.InitialLoad.
            Result result = RemoveDataminerButtonWhenNoTabsVisible();
            if (result.IsSuccess)
            {
                TabPane preTP = (TabPane)FindControl(this.ControlDecorator + "tpAddrInfo");
                if (preTP != null)
                {
                    IAddress addrForTab = (IAddress)this.CompList.GetByID(CMPNT_ADDRESS);
                    // The info tab pane is keyed by the current address key before any address
                    // fields are set up.
                    preTP.ReferenceValue = addrForTab.AddressKey;
                }

                // Order matters. The CanShow flags must be set before LoadCommonAddressControls
                // copies them into AddressControls, and the dictionary must be filled before it is
                // applied.
                InitializeAddress();

                SetAddressFieldVisibility();

                LoadCommonAddressControls();

                ApplyAddressFieldVisibility(AddressControls);

                result = base.InitialLoad();
            }
            return result;
        }

        protected override void CleanUpStateSettings()
        {
            this.ClearStateValue("m_strCallersUCCID");
            base.CleanUpStateSettings();
        }

        protected override void SaveStateSettings(bool final)
        {
            this.SaveStateValue("m_strCallersUCCID", m_strCallersUCCID);
            base.SaveStateSettings(final);
        }

        protected void LoadCommonAddressControls()
        {
            // Cleared first because Dictionary.Add throws on a key already present, which a second
            // call would otherwise hit.
            AddressControls.Clear();

            // FindControl is used, so a match means the control exists. It must be an EditBox or
            // the cast throws.
            if (PageHasControl(CTRL_EB_COMPDIR, true, out _value, out _control)
                || PageHasControl(CTRL_EB_COMPDIR2, true, out _value, out _control))
                AddressControls.Add((EditBox)_control, CanShowCompass);

            if (PageHasControl(CTRL_EB_STNUM, true, out _value, out _control)
                || PageHasControl(CTRL_EB_STNUM2, true, out _value, out _control))
                AddressControls.Add((EditBox)_control, CanShowStreetNumber);

            if (PageHasControl(CTRL_EB_SUBDESG, true, out _value, out _control))
                AddressControls.Add((EditBox)_control, CanShowSubdesignation);
        }

        protected virtual void ApplyAddressFieldVisibility(Dictionary<EditBox, bool> controls)
        {
            // A null dictionary leaves every control as it is.
            if (controls != null && controls.Keys != null)
            {
                foreach (EditBox ctrl in controls.Keys)
                {
                    if (ctrl != null)
                    {
                        ctrl.Visible = controls[ctrl];
                    }
                }
            }
        }

        /// <summary>
        /// Street and Range show the same fields. Intersection shows only the compass direction,
        /// and any other type shows all three.
        /// </summary>
        protected void SetDefaultAddressFieldVisibility(AddressType type)
        {
            switch (type)
            {
                case AddressType.Street:
                    CanShowCompass = false;
                    CanShowSubdesignation = true;
                    CanShowStreetNumber = true;
                    break;
                case AddressType.Block:
                    CanShowCompass = false;
                    CanShowSubdesignation = false;
                    CanShowStreetNumber = true;
                    break;
                case AddressType.Intersection:
                    CanShowCompass = true;
                    CanShowSubdesignation = false;
                    CanShowStreetNumber = false;
                    break;
                case AddressType.Range:
                    CanShowCompass = false;
                    CanShowSubdesignation = true;
                    CanShowStreetNumber = true;
                    break;
                default:
                    CanShowCompass = true;
                    CanShowStreetNumber = true;
                    CanShowSubdesignation = true;
                    break;
            }
        }

        /// <summary>
        /// Without FindControl, true means only that the decorated name is not blank, not that the
        /// control exists.
        /// </summary>
        protected bool PageHasControl(string name)
        {
            bool result = false;
            object valueIgnored = null;

            result = PageHasControl(name, out valueIgnored);

            valueIgnored = null;

            return result;
        }

        /// <summary>
        /// Attempts to find the control by name in the _pageParams collection, automatically decorating non-qualified names
        /// </summary>
        /// <param name="name">The name of the control, can be single or qualified</param>
        /// <param name="value">Returns the value expression for the desired control</param>
        /// <returns>true if the control was found, false otherwise</returns>
        protected bool PageHasControl(string name, out object value)
        {
            return PageHasControl(name, false, out value);
        }

        protected bool PageHasControl(string name, bool useFindControl, out object value)
        {
            object control = null;
            bool result = PageHasControl(name, useFindControl, out value, out control);
            control = null;
            return result;
        }

        /// <summary>
        /// Both outs are null when the decorated name is blank. value is read even when FindControl
        /// then finds nothing, in which case the result is false.
        /// </summary>
        protected bool PageHasControl(string name, bool useFindControl, out object value, out object control)
        {
            bool result = false;

            name = GetDecoratedName(name);
            value = null;
            control = null;
            result = !IsStringEmpty(name);

            if (result)
            {
                // Get the expression for the control
                value = GetControlValue(name, false);

                if (useFindControl)
                {
                    control = FindControl(name);

                    result = (control != null);
                }
            }
            return result;
        }

        /// <summary>
        /// Callers that already hold a decorated name pass false so it is not decorated twice, as
        /// PageHasControl does.
        /// </summary>
        protected object GetControlValue(string controlName, bool useDecoratedName)
        {
            if (useDecoratedName)
            {
                controlName = GetDecoratedName(controlName);
            }
            return GetControlValue(controlName);
        }

        /// <summary>
        /// A blank name returns string.Empty. Otherwise the control is matched by a name it
        /// contains, and its display value is returned as text.
        /// </summary>
        protected string GetDropDownBoxValue(string controlName)
        {
            string value = string.Empty;
            if (!IsStringEmpty(controlName))
            {
                value = Convert.ToString(((DropDownExtendedValue)GetControlValContaining(controlName)).DisplayValue);
            }
            return value;
        }

        /// <summary>
        /// Whitespace counts as empty, so "  " returns true just as null or "" does.
        /// </summary>
        protected bool IsStringEmpty(string toCheck)
        {
            if (string.IsNullOrEmpty(toCheck))
                return true;
            return string.IsNullOrEmpty(toCheck.Trim());
        }

        /// <summary>
        /// Any control may be null and is then skipped. Block replaces the label text and tip with
        /// fixed wording, and Intersection leaves them unchanged. Only Range shows the to label and
        /// the high number. The slash label is hidden for every type, and an unlisted type changes
        /// nothing.
        /// </summary>
        protected void SetCommonStreetBlockAppearance(AddressType type,
            EditBox stNum, string stNumLabelText, string stNumLabelTip,
            EditBox stNumHigh,
            EditBox flatNum, EditBox compassDir,
            Label toLabel, Label slashLabel)
        {
            switch (type)
            {
                case AddressType.Street:
                    if (stNum != null)
                    {
                        stNum.LabelText = stNumLabelText;
                        stNum.LabelTip = stNumLabelTip;
                        stNum.Visible = true;
                    }
                    if (flatNum != null)
                    {
                        flatNum.Visible = true;
                    }
                    if (toLabel != null)
                    {
                        toLabel.Visible = false;
                    }
                    if (slashLabel != null)
                    {
                        slashLabel.Visible = false;
                    }
                    if (stNumHigh != null)
                    {
                        stNumHigh.Visible = false;
                    }
                    if (compassDir != null)
                    {
                        compassDir.Visible = false;
                    }
                    break;
                case AddressType.Block:
                    if (stNum != null)
                    {
                        stNum.LabelText = "Block #";
                        stNum.LabelTip = "Block number for the address.";
                        stNum.Visible = true;
                    }
                    if (flatNum != null)
                    {
                        flatNum.Visible = false;
                    }
                    if (toLabel != null)
                    {
                        toLabel.Visible = false;
                    }
                    if (slashLabel != null)
                    {
                        slashLabel.Visible = false;
                    }
                    if (stNumHigh != null)
                    {
                        stNumHigh.Visible = false;
                    }
                    if (compassDir != null)
                    {
                        compassDir.Visible = false;
                    }
                    break;
                case AddressType.Intersection:
                    if (stNum != null)
                    {
                        stNum.Visible = false;
                    }
                    if (flatNum != null)
                    {
                        flatNum.Visible = false;
                    }
                    if (toLabel != null)
                    {
                        toLabel.Visible = false;
                    }
                    if (slashLabel != null)
                    {
                        slashLabel.Visible = false;
                    }
                    if (stNumHigh != null)
                    {
                        stNumHigh.Visible = false;
                    }
                    if (compassDir != null)
                    {
                        compassDir.Visible = true;
                    }
                    break;
                case AddressType.Range:
                    if (stNum != null)
                    {
                        stNum.LabelText = stNumLabelText;
                        stNum.LabelTip = stNumLabelTip;
                        stNum.Visible = true;
                    }
                    if (flatNum != null)
                    {
                        flatNum.Visible = true;
                    }
                    if (toLabel != null)
                    {
                        toLabel.Visible = true;
                    }
                    if (slashLabel != null)
                    {
                        slashLabel.Visible = false;
                    }
                    if (stNumHigh != null)
                    {
                        stNumHigh.Visible = true;
                    }
                    if (compassDir != null)
                    {
                        compassDir.Visible = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads the address with the specified address key.
        /// </summary>
        /// <param name="intAddrKey">intAddrKey</param>
        /// <returns></returns>
        protected virtual Result LoadAddress(int intAddrKey)
        {
            Result result = Result.Success;
            IAddress address = (IAddress)this.CompList.GetByID(CMPNT_ADDRESS);
            // The key must be set before LoadByKey, which loads by that key.
            address.AddressKey = intAddrKey;
            address.LoadByKey();
            return result;
        }
        #endregion

        /// <summary>
        /// Remembers the calling container and loads the address given either as a key or as an address.
        /// </summary>
        /// <returns></returns>
        public override Result InitViewEx(object key, string strUccControl)
        {
            Result result = Result.Success;
            // Saved first so that later SwapView calls in this applet target the calling
            // container.
            m_strCallersUCCID = strUccControl;

            if (key != null)
            {
                if (key is int)
                {
                    // Keys of 1 or less are not loaded; the same limit applies to keys taken from
                    // an IAddress.
                    if ((int)key > 1)
                    {
                        result = LoadAddress((int)key);
                    }
                }
                else
                {
                    // Any key that is not an int must be an IAddress. A failed cast becomes error
                    // 1219032, and no load happens.
                    int addrKey = 0;
                    try
                    {
                        addrKey = ((IAddress)key).AddressKey;
                    }
                    catch (Exception ex)
                    {
                        result += new Result(AddressAppletErrorCode.BANNEDType, ResultSeverity.Error, "Address control is bound to an unknown type" + ex.Message);
                    }

                    if (result.IsSuccess && addrKey > 1)
                    {
                        result = LoadAddress(addrKey);
                    }
                }
            }

            // Runs in every case; its result is added to any earlier one, so an unknown bound
            // type still comes back as an error.
            result += base.InitViewEx(key, strUccControl);
            return result;
        }

        /// <summary>
        /// Opens the address viewer for the current address.
        /// </summary>
        /// <returns></returns>
        public Result OpenInfoViewer()
        {
            Result result = Result.Success;
            // PrimaryKey must hold a boxed int; unboxing any other type throws
            // InvalidCastException.
            int addrKey = (int)this.CompList.GetByID(CMPNT_ADDRESS).PrimaryKey;

            // Opens the viewer in ViewAddress mode; ReturnFromChild runs when it comes back.
            result = this.CallChildApplet("Welririx.Property.AddressViewerApplet", new EventDelegate(ReturnFromChild), "ViewAddress", addrKey);
            return result;
        }

        /// <summary>
        /// Opens the contact with the specified key.
        /// </summary>
        /// <returns></returns>
        public virtual Result OnContactZoom(int key)
        {
            Result result = Result.Success;

            // The contact key is passed as text, unlike the int key handed to the address viewer.
            result = this.CallChildApplet("Welririx.Core.IdentityBrowserApplet", new EventDelegate(ReturnFromChild), "Contact", key.ToString());
            return result;
        }

        /// <summary>
        /// Called when a child applet returns; reloads the address and refreshes the contact grid.
        /// </summary>
        /// <returns></returns>
        public Result ReturnFromChild(params object[] parameters)
        {
            //re-requery the basic address information
            Result result = Result.Success;

            // The grid refresh result is added to this load result, so neither outcome is lost.
            result = this.CompList.GetByID(CMPNT_ADDRESS).LoadByID();

            GridState contactGrid = (GridState)GetControlValueContaining("grdAddrCntc");

            // A page without the contact grid only reloads the address.
            if (contactGrid != null)
            {
                result += contactGrid.Refresh(true);
            }

            return result;
        }


        /// <summary>
        /// Executed when detail button is pushed
        /// </summary>
        /// <returns></returns>
        public Result OnClickDetail()
        {
            // If there is at least one Dataminer view configured for this instance of Address, 
            // then display tab collection
            IAddress address = (IAddress)this.CompList.GetByID(AddrBrowserDetailAppletBase.CMPNT_ADDRESS);
            return SwapDataminerTabIntoAddressControl(address);
        }

        /// <summary>
        /// Returns to the caller and performs an UCC SwapView operation to
        /// clear the UI of the containing applet.
        /// </summary>
        /// <returns></returns>
        public Result OnClickReturn()
        {
            // Relies on m_strCallersUCCID, which is restored from state on each request.
            return SwapView(m_strCallersUCCID, this.PageUrl);
        }

        /// <summary>
        /// The "Open Info Viewer" button should only appear if Dataminer tabs
        /// are defined anywhere for this instance of the address. Pressing the
        /// button switches this applet's content into the address manager panel
        /// and populates it with a tab user control.
        /// </summary>
        /// <returns></returns>
        public Result RemoveDataminerButtonWhenNoTabsVisible()
        {
            Result result = Result.Success;
            // Starts at 0, so the button is also hidden when the count is never set.
            int datamtab_count = 0;

            DataMinerTab addrDataminerTabsHolder = new DataMinerTab();
            result = addrDataminerTabsHolder.CountDataMinerTab("Address", this.ParentDelegate.Moniker, this, ref datamtab_count);
            if (datamtab_count == 0)
            {
                Button addrInfoButton = (Button)FindControl(this.ControlDecorator + "btnAddrInfo");
                if (addrInfoButton != null)
                {
                    addrInfoButton.Visible = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Performs a tab swap and creates the tabs (dataminer).
        /// </summary>
        /// <param name="addr">addr</param>
        /// <returns></returns>
        public Result SwapDataminerTabIntoAddressControl(IAddress addr)
        {
            Result result = Result.Success;
            string addressAsString = "";

            // Each step below runs only if the previous one succeeded. For example, the group
            // title reads "Location - " followed by the address text.
            result = SwapView(m_strCallersUCCID, PagePath + "/AddressPanelKeyedInfo.ascx");
                        
            if (result.IsSuccess)
            {
                result = addr.AsString(out addressAsString);
            }

            if (result.IsSuccess)
            {
                CmdSetGroupTitle setGroupTitleCmd = new CmdSetGroupTitle(this.ControlDecorator + "gbInfoPanel", "Location - " + addressAsString);
                result = Page.AddCommand(setGroupTitleCmd);
            }

            if (result.IsSuccess)
            {
                DataMinerTab addrDataminerTabsCreator = new DataMinerTab();
                result = addrDataminerTabsCreator.CreateDataMinerTab(this.ControlDecorator + "tpAddrInfo", "Address", this.ParentDelegate.Moniker, this.Page, this);
            }

            // Code 30801 from any step is shown as a message and turned into success, so the
            // caller sees no error.
            if (result.Code == DataMinerTab.NoVisibleTabs)
            {
                this.OpenMessageBox("No visible Dataminer tabs are configured for this instance of Address");
                result = Result.Success;
            }
            
            return result;
        }

        #endregion
    }
}
