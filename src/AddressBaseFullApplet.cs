#define _AddressFamily_DEBUG_

using System;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Security;
using Welririx.Core.Data.Paging;

using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.ViewContainers;
using Welririx.UI.Serialization;
using Welririx.UI.Metadata;
using Welririx.Core.Client;

using Welririx.UI.Client;
#if _AddressFamily_DEBUG_
#endif

namespace Welririx.Property
{
    /// <summary>
    /// Define visual properties and actions for contained Street applets.
    /// </summary>
    /// <remarks>This applet contains all the logic for building, viewing and updating streets.</remarks>
    public abstract class AddressBaseFullApplet : ContainedVisualApplet
    {
        private const string SEARCHAPPLETMONIKER = "Welririx.Search.SearchApplet";
        protected const string CONTROLREQUIREDATTRIBUTE = "Required";
        protected const string CONTROLREQUIREDAPPEARANCEATTRIBUTE = "RequiredAppearance";
        public bool m_bEnabled = true;
        public bool m_bBindWasInt;
        public string m_strCallersUCCID;
        public string m_strGroupTitle;
        public int m_nCurSwap;
        public string m_strLocationBind;
        public bool m_bDisabledCanEdit;
        protected AddressRequiredStatus m_AddressRequiredStatus = AddressRequiredStatus.NotRequired;
        public bool m_bIsStreetOnly;
        public bool m_bCallChildHappened;
        public IAddress m_holdAddress;
        private bool _searchPrefixEnforced = false;
        private int m_AddrLen;

        public enum AppletErrorCode : int
        {
            CANNOTOpenSelectForm = 1,
            DUPFound ,
            VALIDATIONFailed
        }

        public abstract string AddressPopupOnlyPage { get; }
        public abstract string AddressStreetPage { get; }
        public abstract string AddressIntersectionPage { get; }
        public abstract string AddressBlockPage { get; }
        public abstract string AddressRangePage { get; }

        public int TotalLengthAddress
        {
            get { return m_AddrLen; }
            set { m_AddrLen = value; }
        }

        public virtual string AddressStreetNameControlId
        {
            get { return "StreetebStName"; }
        }

        protected override string IsEmptyScript
        {
            get { return ("return isEmpty( " + ControlDecorator + AddressStreetNameControlId  + " );"); }
        }

        protected override Result SetDefaultValues()
        {
            Result res = base.SetDefaultValues();

            if (res.IsSuccess && CompList.Count == 0)
            {
                CompList.Add("Welririx.Property.Address", "Address");
                m_holdAddress = (IAddress)NewComponent("Welririx.Property.Address");
            }

            return res;
        }

        protected override Result RetrieveStateSettings()
        {

            Result res = base.RetrieveStateSettings();
            if (res.IsSuccess)
            {
                this.m_bBindWasInt = (bool)this.GetStateValue("m_bBindWasInt");
                this.m_strCallersUCCID = (string)this.GetStateValue("m_strCallersUCCID");
                this.m_strGroupTitle = (string)this.GetStateValue("m_strGroupTitle");
                this.m_nCurSwap = (int)this.GetStateValue("m_nCurSwap");
                this.m_bEnabled = (bool)this.GetStateValue("m_bEnabled");
                this.m_bDisabledCanEdit = (bool)this.GetStateValue("m_bDisabledCanEdit");
                this.m_strLocationBind = (string)this.GetStateValue("m_strLocationBind");
                this.m_AddressRequiredStatus = (AddressRequiredStatus)this.GetStateValue("m_AddressRequiredStatus");
                this.m_bCallChildHappened = (bool)this.GetStateValue("m_bCallChildHappened");
                this.m_holdAddress = (IAddress)this.GetStateValue("m_holdAddress");
                _searchPrefixEnforced = (bool)this.GetStateValue("_searchPrefixEnforced");
            }
            return res;
        }

        

        protected override void SaveStateSettings(bool final)
        {
            base.SaveStateSettings (final);
            this.SaveStateValue("m_bBindWasInt", this.m_bBindWasInt);
            this.SaveStateValue("m_strCallersUCCID", this.m_strCallersUCCID);
            this.SaveStateValue("m_strGroupTitle", this.m_strGroupTitle);
            this.SaveStateValue("m_nCurSwap", this.m_nCurSwap);
            this.SaveStateValue("m_bEnabled", this.m_bEnabled);
            this.SaveStateValue("m_bDisabledCanEdit", this.m_bDisabledCanEdit);
            this.SaveStateValue("m_strLocationBind", this.m_strLocationBind);
            this.SaveStateValue("m_AddressRequiredStatus", this.m_AddressRequiredStatus);
            this.SaveStateValue("m_bCallChildHappened", this.m_bCallChildHappened);
            this.SaveStateValue("_searchPrefixEnforced", _searchPrefixEnforced);

            //If the primary key does not match the address Key we will save the state as of the last load/save of the address
            if (this.PrimaryKey is int && this.m_holdAddress.AddressKey != (int)this.PrimaryKey)
            {
                this.LoadAddress((int)this.PrimaryKey, true);
            }
            this.SaveStateValue("m_holdAddress", this.m_holdAddress);
        }

        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            this.ClearStateValue("m_bBindWasInt");
            this.ClearStateValue("m_strCallersUCCID");
            this.ClearStateValue("m_strGroupTitle");
            this.ClearStateValue("m_nCurSwap");
            this.ClearStateValue("m_bEnabled");
            this.ClearStateValue("m_bDisabledCanEdit");
            this.ClearStateValue("m_strLocationBind");
            this.ClearStateValue("m_AddressRequiredStatus");
            this.ClearStateValue("m_bCallChildHappened");
            this.ClearStateValue("m_holdAddress");
            this.ClearStateValue("_searchPrefixEnforced");
        }

        protected override string PageUrl
        {
            get
            {
                m_nCurSwap = -1;
                string strDefaultPage;

               this.ConvertAddrTypeToPage(out strDefaultPage);

                return (this.PagePath + strDefaultPage);
            }
        }
        //We want to load a specified address. Keys will either be a an Address object or the AddressKey

        public override Result InitViewEx(object key, UserControlContainer ucc)
        {
            Result res = Result.Success;
            this.m_strGroupTitle = Core.MethodSet.GetObjectProperty(ucc, "GroupTitle") as string;

            if ((AddressControlBase.ControlType)Core.MethodSet.GetObjectProperty(ucc, "Type") == AddressControlBase.ControlType.STREETGISONLY)
            {
                m_bEnabled = false;
            }
            else
            {
                m_bEnabled = true;
            }

            if ((AddressControlBase.ControlType)Core.MethodSet.GetObjectProperty(ucc, "Type") == AddressControlBase.ControlType.STREET)
            {
                m_bIsStreetOnly = true;
            }
            else
            {
                m_bIsStreetOnly = false;
            }

            if (ucc.DisabledCanEdit == true)
            {
                m_bDisabledCanEdit = true;
            }
            else
            {
                m_bDisabledCanEdit = false;
            }

            if (ucc.Required == true)
            {
                m_AddressRequiredStatus = AddressRequiredStatus.RequiredOnSubmit;
            }
            else
            {
                m_AddressRequiredStatus = AddressRequiredStatus.NotRequired;
            }

            this.m_strCallersUCCID = ucc.ClientID;
            if (key != null)
            {
                if (key is int)
                {
                    this.m_bBindWasInt = true;
                    res = LoadAddress((int)key, true);
                }
                else
                {
                    //This is a delegate call and is passing Address object in via bookmark
                    int addrKey = 1;
                    try
                    {
                        addrKey = Converter.CastToInt(((IAddress)key).AddressKey);
                    }
                    catch (Exception ex)
                    {
                        res += new Result(AddressAppletErrorCode.BANNEDType, ResultSeverity.Exception, "Address control is bound to an unknown type" + ex.Message);
                    }
                    if (res.IsSuccess)
                    {
                        res = LoadAddress(addrKey, true);
                    }
                }
            }
            res += base.InitViewEx(key, ucc);

            return res;
        }


        #region Address Methods

        protected Result LoadAddress(int intAddrKey, bool bLoadHold)
        {
            Result res = Result.Success;

            IAddress addr = (IAddress)this.CompList.GetByID("Address");
            addr.AddressKey = intAddrKey;
            res = addr.LoadByKey();
            this.PrimaryKey = intAddrKey;
            if (bLoadHold)
            {
                this.m_holdAddress.AddressKey = addr.AddressKey;
                res = m_holdAddress.LoadByKey();
            }
            //Clear out the primary key if the address load is the default/empty address
            if (res.IsSuccess && intAddrKey == 1)
                res = addr.Clear();

            return res;
        }

        protected bool HasAddressChangedSinceLastLoaded()
        {
            IAddress addr = (IAddress)this.CompList.GetByID("Address");

            return !m_holdAddress.Equals(addr);
        }

        public Result OpenAndLoadAddressPopupWindow(string strLocalizedPopupPage, EventDelegate evtReturnMethod)
        {
            Result res = Result.Success;
            IAddress addr = ((IAddress)this.CompList.GetByID("Address"));
            DBOperativeCollection opSelect = new DBOperativeCollection();
            DBOperativeCollection opWhere = new DBOperativeCollection();
            DBOperativeCollection opOrder = new DBOperativeCollection();
            res = addr.GetSearchParams("Property", "Address", opSelect, opWhere, opOrder, false, false, true);

            if (opWhere.Count > 0)
                res = this.OpenCustomSearchPopup(evtReturnMethod, true, true, (this.PagePath + "/" + strLocalizedPopupPage), opWhere);
            else
                res = this.OpenCustomSearchPopup(evtReturnMethod, true, true, (this.PagePath + "/" + strLocalizedPopupPage));

            return res;
        }

        protected override Result InitialLoad()
        {
            Result res = Result.Success;

            if (this.m_nCurSwap == 4)
            {
                TabPane tabPane = (TabPane)this.FindControl(ControlDecorator + "tpAddrInfo");
                if (tabPane != null)
                    tabPane.ReferenceValue = (int)this.PrimaryKey;                
            }
            else
            {
                BindOrHideLocationField();                
                res = MarkRequiredIfNeeded();
                MarkDisabledCanEditFields();
            }
            if (res.IsSuccess)
            {
                SetGroupBoxTitle("gbAddr");
            }
            if (res.IsSuccess)
            {
                res = RemoveDataminerButtonWhenNoTabsVisible();
            }

            var ctrl = FindControl(m_strCallersUCCID) as AddressControlBase;

            if (ctrl != null)
            {
                _searchPrefixEnforced = ctrl.EnforceSearchPrefix;
                this.SaveStateValue("_searchPrefixEnforced", _searchPrefixEnforced);
            }

            res += base.InitialLoad();

            return res;
        }

        public Result SetRequired(bool isRequired)
        {
            Result res = Result.Success;

            if (isRequired)
                this.m_AddressRequiredStatus = AddressRequiredStatus.RequiredOnSubmit;
            else
                this.m_AddressRequiredStatus = AddressRequiredStatus.NotRequired;

            res = this.ToggleAttribute(AddressStreetNameControlId, CONTROLREQUIREDATTRIBUTE, isRequired);
                

            return res;
        }

        public Result SetRequiredAppearance(bool showRequiredAppearance)
        {
            Result res = Result.Success;

            if (showRequiredAppearance)
                this.m_AddressRequiredStatus = AddressRequiredStatus.RequiredAppearance;
            else
                this.m_AddressRequiredStatus = AddressRequiredStatus.NotRequired;

            res = this.ToggleAttribute(AddressStreetNameControlId, CONTROLREQUIREDAPPEARANCEATTRIBUTE, showRequiredAppearance);

            return res;
        }

        protected virtual Result ToggleAttribute(string controlid, string attribute, bool value)
        {
            Result res = Result.Success;

            Welririx.UI.Web.Controls.EditBox editBox = (Welririx.UI.Web.Controls.EditBox)this.FindControl(controlid);
            if (editBox != null)
                controlid = editBox.ClientID;
            else
                controlid = ControlDecorator + controlid;

            CmdSetControlAttribute cmd = new CmdSetControlAttribute(controlid, attribute, value);

            if (cmd != null)
                res += Page.AddCommand(cmd);

            return res;
        }

        public Result OnSearchClose(params object[] keys)
        {
            Result res = Result.Success;
            if (keys != null && keys.Length > 0)
            {
                IAddress addrPop = (IAddress)this.CompList.GetByID("Address");
                if (addrPop != null && keys[0] is int)
                {
                    if ((int)keys[0] == -1)
                    {
                        this.m_bCallChildHappened = false;
                        res = this.CallParentDelegate("Cancel");
                    }
                    else
                    {
                        if (this.m_bBindWasInt)
                        {
                            if ((int)keys[0] > 1)
                            {
                                this.LoadAddress((int)keys[0], true);
                                PublishMessages(this, "ValidateAddress", null, null);

                                if (this.m_bCallChildHappened == true)
                                {
                                    res = this.CallParentDelegate("Continue");
                                }
                            }
                        }
                        else
                        {
                            if ((int)keys[0] > 1)
                            {
                                this.LoadAddress((int)keys[0], true);
                                this.PrimaryKey = addrPop;
                                if (this.m_bCallChildHappened == true)
                                {
                                    res = this.CallParentDelegate("Continue");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                this.m_bCallChildHappened = false;
            }
            return res;
        }

        public Result OnInfoAddrPopupClose(params object[] keys)
        {
            Result res = Result.Success;
            int intAddrKey = 1;

            IAddress addr = (IAddress)this.CompList.GetByID("Address");
            object key;
            if (keys != null && keys.Length > 0)
                key = keys[0];
            else
                key = null;

            if (key != null && key is int)
            {
                this.LoadAddress((int)keys[0], true);
                intAddrKey = (int)keys[0];
            }

            if (intAddrKey > 1)
            {
                this.PrimaryKey = intAddrKey;
                this.m_nCurSwap = 4;
                this.SwapView(this.m_strCallersUCCID, (this.PagePath + "/AddressPanelKeyedInfo.ascx"));

                string addrString;

                res += addr.AsString(out addrString);

                CmdSetGroupTitle titleCMD = new CmdSetGroupTitle((this.ControlDecorator + "gbInfoPanel"), ("Location - " + addrString));
                res += this.Page.AddCommand(titleCMD);

                DataMinerTab tabTabs = new DataMinerTab();
                if (res.IsSuccess)
                    res = tabTabs.CreateDataMinerTab((this.ControlDecorator + "tpAddrInfo"), "Address", this.ParentDelegate.Moniker, this.Page, this);

            }

            return res;
        }

        public Result GetSearchParams(IAddress addr, DBOperativeCollection opSelect, DBOperativeCollection opwhere, bool bKeysOnly)
        {
            Result res = Result.Success;

            addr.GetSearchParams(opSelect, opwhere, bKeysOnly);

            return res;
        }

        public override Result GetSearchParams(DBOperativeCollection opSelect, DBOperativeCollection opwhere, DBOperativeCollection order, bool bKeysOnly)
        {
            IAddress addr = (IAddress)this.CompList.GetByID("Address");
            addr.GetSearchParams(opSelect, opwhere, bKeysOnly);
            return Result.Success;
        }

        

        public Result FindUniqueAddr(IAddress addrTest, out int nCount)
        {
            return FindUniqueAddr(addrTest, out nCount, true);
        }

        public Result FindUniqueAddr(IAddress addrTest, out int nCount, bool filterAddressType)
        {
            //Search for valid addresses
            Result res = Result.Success;
            DataSetPager result;

            DBOperativeCollection opSelect = new DBOperativeCollection();
            DBOperativeCollection opWhere = new DBOperativeCollection();



            res = GetSearchParams(addrTest, opSelect, opWhere, true);

            if (filterAddressType)
            {
                if (addrTest is ITypedAddress)
                {
                    string addrType = "";

                    switch (((ITypedAddress)addrTest).Type)
                    {

                        case AddressType.Street:
                            addrType = "A";
                            break;
                        case AddressType.Block:
                            addrType = "B";
                            break;
                        case AddressType.Intersection:
                            addrType = "I";
                            break;
                        case AddressType.Range:
                            addrType = "R";
                            break;
                    }

                    if (!string.IsNullOrEmpty(addrType))
                    {
                        opWhere.Add(new IDOperativeByCommonID("Property", "Address.Type", ComparisonOperator.Equals, addrType));
                    }
                }
            }

            res = this.GetSearchResults(out result, opSelect, opWhere);

            nCount = (res.IsSuccess && result != null && result.Tables.Count > 0) ? result.Tables[0].Rows.Count : 0;
            //See if we have any.
            if (nCount == 1)
            {
                //Update the Address with the valid one
                addrTest.AddressKey = ServerApplication.GetInt(result.Tables[0].Rows[0][0]);
            }
            else
            {
                //Clear out the key
                addrTest.AddressKey = 1;
            }

            return res;
        }
        
        protected void MarkDisabledCanEditFields()
        {

            GroupBox gb = (GroupBox)this.FindControl(this.ControlDecorator + "gbAddr");

            if (gb != null)
            {
                MarkDisabledCanEditFields(gb);
            }
        }

        private void MarkDisabledCanEditFields(System.Web.UI.Control parent)
        {
            foreach (System.Web.UI.Control ctl in parent.Controls)
            {
                if (ctl is Welririx.UI.Web.Controls.EditBox)
                {
                    Welririx.UI.Web.Controls.EditBox eb_cast = (Welririx.UI.Web.Controls.EditBox)ctl;
                    eb_cast.DisabledCanEdit = eb_cast.DisabledCanEdit & m_bDisabledCanEdit;
                }
                else if (ctl is Welririx.UI.Web.Controls.DropDownBox)
                {
                    Welririx.UI.Web.Controls.DropDownBox ddb_cast = (Welririx.UI.Web.Controls.DropDownBox)ctl;
                    ddb_cast.DisabledCanEdit = ddb_cast.DisabledCanEdit & m_bDisabledCanEdit;
                }
                else if (ctl.Controls.Count > 0)
                {
                    MarkDisabledCanEditFields(ctl);
                }
            }
        }

        public void SetGroupBoxTitle(string strControlName)
        {

            GroupBox gb = (GroupBox)this.FindControl(this.ControlDecorator + strControlName);

            if (gb != null)
            {
                if ((this.m_strGroupTitle != null) && (this.m_strGroupTitle.Length > 0))
                {
                    gb.GroupBoxTitle = this.m_strGroupTitle;
                }
            }
        }

        public Result RemoveDataminerButtonWhenNoTabsVisible()
        {
            Result res = Result.Success;
            int visibleAddressTabsCount = 0;

            DataMinerTab tabTabs = new DataMinerTab();
            res = tabTabs.CountDataMinerTab("Address", this.ParentDelegate.Moniker, this, ref visibleAddressTabsCount);

            if (visibleAddressTabsCount == 0)
            {
                Button btnDmInfo = (Button)this.FindControl(this.ControlDecorator + "btnAddrInfo");

                if (btnDmInfo != null)
                {
                    btnDmInfo.Visible = false;
                }
            }
            return res;
        }

        protected void EnableDisableAddressFields(bool enable)
        {

            GroupBox gb = (GroupBox)this.FindControl(this.ControlDecorator + "gbAddr");

            if (gb != null)
            {
                EnableDisableFields(gb, enable);
            }
        }

        private void EnableDisableFields(System.Web.UI.Control parent, bool enable)
        {
            foreach (System.Web.UI.Control ctl in parent.Controls)
            {
                if (ctl is Welririx.UI.Web.Controls.EditBox)
                {
                    Welririx.UI.Web.Controls.EditBox eb_cast = (Welririx.UI.Web.Controls.EditBox)ctl;
                    eb_cast.Enabled = enable;
                }
                else if (ctl is Welririx.UI.Web.Controls.DropDownBox)
                {
                    Welririx.UI.Web.Controls.DropDownBox ddb_cast = (Welririx.UI.Web.Controls.DropDownBox)ctl;
                    ddb_cast.Enabled = enable;
                }
            }
        }

        public void BindOrHideLocationField()
        {
            Welririx.UI.Web.Controls.EditBox ebAddressLoc = (Welririx.UI.Web.Controls.EditBox)this.FindControl(this.ControlDecorator + "ebAddressLocation");

            if ((ebAddressLoc != null) && (ebAddressLoc.Bind != null) && (ebAddressLoc.Bind.Length > 0))
            {
                this.m_strLocationBind = ebAddressLoc.Bind;
                this.SaveStateValue("m_strLocationBind", this.m_strLocationBind);
            }
            else if ((ebAddressLoc != null) && (ebAddressLoc.Bind != null) && (this.m_strLocationBind != null) && (this.m_strLocationBind.Length > 0))
            {
                ebAddressLoc.Bind = this.m_strLocationBind;
            }
            else if (ebAddressLoc != null)
            {
                ebAddressLoc.Visible = false;
                ebAddressLoc.Enabled = false;
            }
        }

        public Result SwapDataminerTabIntoAddressControl(IAddress addr)
        {
            Result res = Result.Success;
            string addrString = "";

            this.m_nCurSwap = 4;

            res = this.SwapView(this.m_strCallersUCCID, (this.PagePath + "/AddressPanelKeyedInfo.ascx"));

            if (res.IsSuccess)
                res = addr.AsString(out addrString);

            if (res.IsSuccess)
            {
                CmdSetGroupTitle titleCMD = new CmdSetGroupTitle((this.ControlDecorator + "gbInfoPanel"), ("Location - " + addrString));
                res = this.Page.AddCommand(titleCMD);
            }

            if (res.IsSuccess)
            {
                DataMinerTab tabTabs = new DataMinerTab();
                res = tabTabs.CreateDataMinerTab((this.ControlDecorator + "tpAddrInfo"), "Address", this.ParentDelegate.Moniker, this.Page, this);
            }

            if (res.Code == DataMinerTab.NoVisibleTabs)
            {
                this.OpenMessageBox("No visible Dataminer tabs are configured for this instance of Address");
                res = Result.Success;
            }
            return res;
        }

        public Result UseLookupSearchToFindAndLoadSingleAddress(IAddress addr)
        {
            return addr.LoadByPopulatedFields();
        }

        

        #endregion

        #region Extended Logic Walkthrough

        protected Result OpenCustomSearchPopup(EventDelegate @event, bool modal, bool initialSearch, string ctrl)
        {
            return CallChildApplet("Welririx.Property.AddressCustomPopup", @event, modal, initialSearch, ctrl);
        }
        protected Result OpenCustomSearchPopup(EventDelegate @event, bool modal, bool initialSearch, string ctrl, DBOperativeCollection ops)
        {
            return CallChildApplet("Welririx.Property.AddressCustomPopup", @event, modal, initialSearch, ctrl, ops);
        }
        

        public Result ClearAddress()
        {
            return ClearAddress(true);
        }

        public Result ClearAddress(bool swap)
        {
            Result res = Result.Success;

            IAddress addr = this.CompList.GetByID("Address") as IAddress;

            if (addr != null)
            {
                addr.Clear();
                PrimaryKey = 1;
            }

            if(swap)
            {
                this.m_nCurSwap = -1;           

                res = Rule_AddrPanelDropdown();
            }

            return res;
        }

        public Result OnAddrPopupClose(params object[] keys)
        {
            Result res = Result.Success;
            object key;
            int intDefaultAddr = 1; // keeping track of the "default" state which does not create an address
            if (keys != null && keys.Length > 0)
                key = keys[0];
            else
                key = null;

            if (key != null && key is GridState)
            {
                if (((GridState)key).SelectedKey is string)
                {
                    string value = (string)((GridState)key).SelectedKey;
                    if (value != null && value.Length > 0)
                        intDefaultAddr = int.Parse(value);
                }
                else if (((GridState)key).SelectedKey is int)
                {
                    intDefaultAddr = (int)((GridState)key).SelectedKey;
                }
            }
            else if (key is int)
            {
                intDefaultAddr = (int)key;
            }

            if (intDefaultAddr > 1)
            {
                res = LoadAddress(intDefaultAddr, true);

                res = Rule_AddrPanelDropdown();

                PublishMessages(this, "ValidateAddress", null, null);

                this.CallParentDelegate("OnAddressPopupClosed", PrimaryKey);
            }
            return res;
        }

        protected Result ConvertAddrTypeToPage(
            out string strSwapPage)
        {
            IAddress addr = this.CompList.GetByID("Address") as IAddress;
            Result res = Result.Success;
            strSwapPage = "";
            
            if (addr != null)
            {
                if (addr is ITypedAddress)
                {
                    ITypedAddress addrType = addr as ITypedAddress;
                    switch (addrType.Type)
                    {
                       
                        case AddressType.Street:
                            if (this.m_nCurSwap == 0)
                            {
                                break;
                            }
                            this.m_nCurSwap = 0;
                            strSwapPage = this.AddressStreetPage;
                            break;
                        case AddressType.Intersection:
                            if (this.m_nCurSwap == 1)
                            {
                                break;
                            }
                            this.m_nCurSwap = 1;
                            strSwapPage = this.AddressIntersectionPage;
                            break;
                        case AddressType.Block:
                            if (this.m_nCurSwap == 2)
                            {
                                break;
                            }
                            this.m_nCurSwap = 2;
                            strSwapPage = this.AddressBlockPage;
                            break;
                        case AddressType.Range:
                            if (this.m_nCurSwap == 3)
                            {
                                break;
                            }
                            this.m_nCurSwap = 3;
                            strSwapPage = this.AddressRangePage;
                            break;
                        default:
                            strSwapPage = "";
                            break;
                    }
                }
                else
                {
                    if (this.m_nCurSwap != 0)
                    {
                        this.m_nCurSwap = 0;
                        strSwapPage = AddressStreetPage;
                    }
                }
            }
            return res;
        }

        public Result OnClickReturn()
        {

            return Rule_AddrPanelDropdown();
        }

        public virtual Result Rule_AddrPanelDropdown(params object[] keys)
        {
            Result res = Result.Success;
            this.FindControl(m_strCallersUCCID);

            string strDefaultPage;

            
            res = this.ConvertAddrTypeToPage(out strDefaultPage);

            if (strDefaultPage != null && strDefaultPage.Length > 0)
            {
                CmdSwapView cmdAddrSwap;

                res = this.SwapView(this.m_strCallersUCCID, (this.PagePath + strDefaultPage), out cmdAddrSwap);

                if (_searchPrefixEnforced)
                {
                    AddressControlBase.RenameChildControls(cmdAddrSwap.Content.Controls);
                }

                //Wire up the fields to their datasources
                if (res.IsSuccess)
                {
                    res = this.InitialLoad();
                }
            }
            return res;
        }

       

        private Result MarkRequiredIfNeeded()
        {
            Result res = Result.Success;

            //Check to see if we need to mark this control required
            if (this.m_AddressRequiredStatus == AddressRequiredStatus.RequiredOnSubmit)
                res = this.ToggleAttribute(AddressStreetNameControlId,CONTROLREQUIREDATTRIBUTE,true);
            else if (this.m_AddressRequiredStatus == AddressRequiredStatus.RequiredAppearance)
                res = this.ToggleAttribute(AddressStreetNameControlId, CONTROLREQUIREDAPPEARANCEATTRIBUTE, true);

            return res;
        }

        #region Image and button Callbacks

        /// <summary>
        /// Opens the Select Street Popup applet.
        /// </summary>
        /// <returns>Success object</returns>
        public Result OnClickPopupAddress()
        {
            Result res = Result.Success;
                        
            res = OpenAndLoadAddressPopupWindow(AddressPopupOnlyPage, new EventDelegate(OnAddrPopupClose));

            return res;
        }

        /// <summary>
        /// Opens the Address Zoom applet.
        /// </summary>
        /// <returns>Success object</returns>
        public Result OnZoomAddress()
        {
            Result res = Result.Success;

            IAddress addr = (IAddress)this.CompList.GetByID("Address");

            res = CallChildApplet("Welririx.Property.AddressViewerApplet", new EventDelegate(BackFromUpdate), addr.AddressKey.ToString());

            return res;
        }

        public Result BackFromUpdate(params object[] args)
        {
            Result res = Result.Success;
            IAddress addr = (IAddress)this.CompList.GetByID("Address");
            res = addr.LoadByKey();
            return res;
        }

        

        #endregion

        public Result GetExistingAddress()
        {
            Result res = base.OnValidate();

            IAddress addr = (IAddress)this.CompList.GetByID("Address");

            bool bIsPopulated = false;
            res = addr.IsPopulated(ref bIsPopulated); 
            if (bIsPopulated)
                this.TotalLengthAddress = 1;

            if (res.IsSuccess && bIsPopulated != false)
            {
                if (this.ValidatePageControls())
                {
                    if (addr != null)
                    {
                        if (!addr.Equals(this.m_holdAddress))
                        {
                            IAddress newAddr = (IAddress)this.NewComponent("Welririx.Property.Address");
                            newAddr.CopyFrom(addr);

                            int nCount;
                            res = FindUniqueAddr(newAddr, out nCount);

                            if (newAddr.AddressKey > 1)
                            {
                                this.PrimaryKey = newAddr.AddressKey;
                                addr.AddressKey = newAddr.AddressKey;
                                addr.LoadByKey();
                            }
                            else
                            {
                                addr.AddressKey = 1;
                                this.PrimaryKey = 1;
                            }
                        }
                    }
                }
                else
                {
                    res = new Result(this, (long)AppletErrorCode.VALIDATIONFailed, ResultSeverity.Error, "Address search/add validation");
                }
            }
            else
            {
                addr.AddressKey = 1;
                this.PrimaryKey = 1;
            }
            return res;
        }

        public override Result OnValidate()
        {
            Result res = base.OnValidate();

            IAddress addr = (IAddress)this.CompList.GetByID("Address");

            bool bIsPopulated = false;

            res = addr.IsPopulated(ref bIsPopulated);

            if (res.IsSuccess && bIsPopulated != false)
            {
                if (this.ValidatePageControls())
                {
                    if (addr != null)
                    {
                        if (!addr.Equals(this.m_holdAddress))
                        {
                            IAddress newAddr = (IAddress)this.NewComponent("Welririx.Property.Address");
                            newAddr.CopyFrom(addr);

                            int nCount;
                            res = FindUniqueAddr(newAddr, out nCount);

                            if (newAddr.AddressKey > 1)
                            {
                                this.LoadAddress(newAddr.AddressKey, true);

                                PublishMessages(this, "ValidateAddress", null, null);

                                if (this.m_bCallChildHappened == true)
                                {
                                    res = this.CallParentDelegate("Continue");
                                }
                            }
                            else if (res.IsSuccess)
                            {
                                res = this.CheckStreetNameAdd(new EventDelegate(OnSearchClose));
                            }
                        }
                    }
                }
                else
                {
                    res = new Result(this, (long)AppletErrorCode.VALIDATIONFailed, ResultSeverity.Error, "Address search/add validation");
                }
            }
            else
            {
                addr.AddressKey = 1;
                this.PrimaryKey = 1;
            }
            return res;
        }

        private Result CheckStreetNameAdd(EventDelegate callback)
        {
            IAddress addr = (IAddress)this.CompList.GetByID("Address");
            string badStreet1 = "";
            string badStreet2 = "";
            string badStreet3 = "";

            Result res = addr.CheckStreetNames(ref badStreet1, ref badStreet2, ref badStreet3);

            bool bErrorFound;
            if ((badStreet1.Length + badStreet2.Length + badStreet3.Length > 0))
            {
                bErrorFound = true;
            }
            else
            {
                bErrorFound = false;
            }

            if ((res.IsSuccess && !bErrorFound) || (bErrorFound && this.CurrentUser.HasAccess(2212)))
            {
                res = this.CallChildApplet("Welririx.Property.AddressValidApplet", callback, addr, (badStreet1.Length > 0), (badStreet2.Length > 0), (badStreet3.Length > 0));

                // set our child flag if the delegate call happened
                if (res.IsSuccess)
                {
                    m_bCallChildHappened = true;
                    res = new Result(this, 1,ResultSeverity.Error,"Address opening search/add validation");
                }

            }
            else
            {
                this.OpenMessageBox("Street name is not valid:\n" + badStreet1 + "\n" + badStreet2 + "\n" + badStreet3);
            }
            return res;
        }

        /// <summary>
        /// Shows the Dataminer information of the entered address, looking the address up
        /// from its filled fields when it is not loaded yet.
        /// </summary>
        /// <returns>Success object</returns>
        public Result OnClickDetail()
        {
            Welririx.Core.Result res = Result.Success;
            IAddress addr = (IAddress)this.CompList.GetByID("Address");

            if (addr != null)
            {
                 // don't do the search on a fully loaded address
                bool bValidStreetName = true;
                if (!addr.IsLoaded || addr.IsDirty())
                {
                    // attempt to see if we can get an address from the filled address values
                    bool bIsPopulated = false;
                    res = addr.IsPopulated(ref bIsPopulated);
                    if (bIsPopulated)
                    {
                        bValidStreetName = false;
                        res = this.UseLookupSearchToFindAndLoadSingleAddress(addr);
                    }
                }

                if (addr.AddressKey > 1 && !addr.IsDirty())
                {
                    res = this.SwapDataminerTabIntoAddressControl(addr);
                }
                else if (res.IsSuccess)
                {
                    if(!bValidStreetName)
                        res = CheckStreetNameAdd(new EventDelegate(OnInfoAddrPopupClose));
                    else
                    {
                        this.OpenMessageBox("You must enter an address before viewing Dataminer information.");    
                    }
                }
            }          

            return res;
        }

        #endregion
    }
}
