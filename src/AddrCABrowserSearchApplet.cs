using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Core.UserConfiguration;
using Welririx.UI.Web.UserConfiguration;

namespace Welririx.Property
{
    /// <summary>
    /// Browser search applet for Canadian addresses; it adds linked parcel and property filters and
    /// cross street matching on top of the base browser search.
    /// </summary>
    public class AddrCABrowserSearchApplet : AddressBaseBrowserSearchApplet
    {
        protected override string QualifiedNamePrefix { get { return m_strQualNamePrefix; } }

        protected override string PageUrl { get { return PagePath + "/AddrCABrowserSearchPanel.ascx"; } }

        protected override string CustomPopupPage
        {
            get { return "/AddrCAPopupOnly.ascx"; }
        }

        protected override bool UseSearchPanel
        {
            get { return true; }
        }

        protected override string SearchPanelPage
        {
            get { return "/AddrCASearchPanel.ascx"; }
        }

        /// <summary>
        /// Only in manual search mode are the panel's search boxes renamed to the short IDs that
        /// the enumerator overload of GetSearchParams matches by suffix.
        /// </summary>
        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            // When the search is not manual the controls keep their SearchEdit_ names, and
            // ConfigureSearchField would not rename them anyway.
            if (m_isSearchManual)
            {
                ConfigureSearchField("SearchEdit_ebStNum", ".StreetNumber", "ebStNum");
                ConfigureSearchField("SearchEdit_ebPreDir", ".PreDirection.Code", "ebPreDir");
                ConfigureSearchField("SearchEdit_ebStName", ".StreetName", "ebStName");
                ConfigureSearchField("SearchEdit_ebSuffix", ".StreetSuffix.Code", "ebSuffix");
                ConfigureSearchField("SearchEdit_ebPostDir", ".PostDirection.Code", "ebPostDir");
                ConfigureSearchField("SearchEdit_ebStSub", ".StreetSubDesignation", "ebStSub");
                ConfigureSearchField("SearchEdit_ebCity", ".City", "ebCity");
                ConfigureSearchField("SearchEdit_ebProvince", ".Province", "ebProvince");
                ConfigureSearchField("SearchEdit_ebPostalCode", ".PostalCode", "ebPostalCode");
            }

            return result;
        }

        /// <summary>
        /// Retrieve the states from the StateAgent.
        /// </summary>
        /// <returns>
        /// A Result with the outcome.
        /// </returns>
        protected override Result RetrieveStateSettings()
        {
            // The derived values are read only after the base state loads, so a failed base read
            // leaves the moniker, prefix and manual flag untouched.
            Result result = base.RetrieveStateSettings();

            if (result.IsSuccess)
            {
                m_strMoniker = (string)GetStateValue("m_strMoniker");
                m_strQualNamePrefix = (string)GetStateValue("m_strQualNamePrefix");
                // The cast to bool throws if m_isSearchManual was never saved, so this relies on
                // SaveStateSettings having run on an earlier request.
                m_isSearchManual = (bool)GetStateValue("m_isSearchManual");
            }

            return result;
        }

        /// <summary>
        /// Saves the cross-modular state objects to the StateAgent, if this is the final click (ie, DontSuspendYet() wasn't called).
        /// </summary>
        /// <param name="final">True if this is a final save (ie, nothing else was redirected to), false if this applet has suspended control to a child.</param>
        protected override void SaveStateSettings(bool final)
        {
            // These keys must match the names read in RetrieveStateSettings and cleared in
            // CleanUpStateSettings; renaming one without the others loses state between requests.
            base.SaveStateSettings(final);
            this.SaveStateValue("m_strMoniker", m_strMoniker);
            this.SaveStateValue("m_strQualNamePrefix", m_strQualNamePrefix);
            this.SaveStateValue("m_isSearchManual", m_isSearchManual);
        }

        /// <summary>
        /// Clears out all state settings that were saved by SaveStateSettings().
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            ClearStateValue("m_strMoniker");
            ClearStateValue("m_strQualNamePrefix");
            ClearStateValue("m_isSearchManual");
        }

        /// <summary>
        /// Gets the search criteria and performs a search.
        /// </summary>
        /// <param name="data"> the DataPager returned by the search.</param>
        /// <returns> the result of the search.</returns>
        public override Result DoSearch(out DataSetPager data)
        {
            Result result = Result.Success;
            DBOperativeCollection oSelect = new DBOperativeCollection();
            DBOperativeCollection oWhere = new DBOperativeCollection();
            DBOperativeCollection oWhereIntTo = new DBOperativeCollection();
            DBOperativeCollection oWhereIntFrom = new DBOperativeCollection();
            DBOperativeCollection oWhereStreet = new DBOperativeCollection();
            DBOperativeCollection oWhereStreets = new DBOperativeCollection();

            // The current address supplies the street parts that are matched against both cross
            // street columns below.
            ICAAddress searchAddress = null;
            IComponent oParent = CompList.GetByID(MakeID());
            // The cast assumes the found component implements ICAAddress; a component without an
            // address gets a blank one, which asks for nothing.
            searchAddress = (ICAAddress)FindAddressProperty(oParent);
            if (searchAddress == null) searchAddress = (ICAAddress)NewComponent("Welririx.Property.Address");

            // City and linked record conditions go into oWhere first; the street is left out of
            // them and matched in the street groups appended after them.
            string strPreDir = searchAddress.PreDirection.Code, strName = searchAddress.StreetName, strSuffix = searchAddress.StreetSuffix.Code, strPostDir = searchAddress.PostDirection.Code;
            searchAddress.PreDirection.Code = searchAddress.StreetSuffix.Code = searchAddress.PostDirection.Code = " ";
            searchAddress.StreetName = "";
            result = GetSearchParams(oSelect, oWhere, null, false);
            searchAddress.PreDirection.Code = strPreDir;
            searchAddress.StreetName = strName;
            searchAddress.StreetSuffix.Code = strSuffix;
            searchAddress.PostDirection.Code = strPostDir;
            oWhereStreet.Add(new IDOperativeByCommonID("Property", "Address.PreDirection", ComparisonOperator.Like, searchAddress.PreDirection));
            oWhereStreet.Add(new IDOperativeByCommonID("Property", "Address.StreetName", ComparisonOperator.Like, strName.Trim()));
            oWhereStreet.Add(new IDOperativeByCommonID("Property", "Address.StreetSuffix", ComparisonOperator.Like, searchAddress.StreetSuffix));
            oWhereStreet.Add(new IDOperativeByCommonID("Property", "Address.PostDirection", ComparisonOperator.Like, searchAddress.PostDirection));
            oWhereStreets.Add(new IDOpNestCollection(oWhereStreet, Concatinator.And, Concatinator.Or));
            // Each group requires all four parts to match (And) and joins the other street groups
            // with Or, so an address is found when its first, second or third street equals the
            // searched street; the groups together are ANDed with the other conditions.
            oWhereIntFrom.Add(new IDOperativeByCommonID("Property", "Address.Street2PreDirection", ComparisonOperator.Like,
                searchAddress.PreDirection));
            oWhereIntFrom.Add(new IDOperativeByCommonID("Property", "Address.Street2Name", ComparisonOperator.Like, searchAddress.StreetName));
            oWhereIntFrom.Add(new IDOperativeByCommonID("Property", "Address.Street2Suffix", ComparisonOperator.Like,
                searchAddress.StreetSuffix));
            oWhereIntFrom.Add(new IDOperativeByCommonID("Property", "Address.Street2PostDirection", ComparisonOperator.Like,
                searchAddress.PostDirection));

            oWhereStreets.Add(new IDOpNestCollection(oWhereIntFrom, Concatinator.And, Concatinator.Or));

            oWhereIntTo.Add(new IDOperativeByCommonID("Property", "Address.Street3PreDirection", ComparisonOperator.Like,
                searchAddress.PreDirection));
            oWhereIntTo.Add(new IDOperativeByCommonID("Property", "Address.Street3Name", ComparisonOperator.Like, searchAddress.StreetName));
            oWhereIntTo.Add(new IDOperativeByCommonID("Property", "Address.Street3Suffix", ComparisonOperator.Like,
                searchAddress.StreetSuffix));
            oWhereIntTo.Add(new IDOperativeByCommonID("Property", "Address.Street3PostDirection", ComparisonOperator.Like,
                searchAddress.PostDirection));

            oWhereStreets.Add(new IDOpNestCollection(oWhereIntTo, Concatinator.And, Concatinator.Or));
            oWhere.Add(new IDOpNestCollection(oWhereStreets, Concatinator.And, Concatinator.And));

            // A failure from GetSearchParams above is kept; the search result only follows a
            // success.
            result += GetSearchResults(out data, oSelect, oWhere);

            return result;
        }

        /// <summary>
        /// Add an appropriate amount of conditions to the given DBOperativeCollection based on the values
        /// of the control children of this applet.
        /// </summary>
        /// <param name="oSelect"> the object that holds the undecided values. </param>
        /// <param name="oWhere"> the conditions values read from input</param>
        /// <param name="oOrder"> not defined</param>
        /// <param name="bKeysOnly"> a bool to determine if only key values may be searched for </param>
        /// <returns> the result of the operation. </returns>
        public override Result GetSearchParams(DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
        {
            Result result = Result.Success;
            // Each linked filter adds a condition only when its box has text, so empty boxes do
            // not narrow the search.
            AddLinkedParcelWhere(oWhere, "ebLinkedParcelID", "ParcelID");
            AddLinkedParcelWhere(oWhere, "ebLinkedParcelName", "ParcelName");
            AddLinkedParcelWhere(oWhere, "ebLinkedParcelType", "ParcelType.Code");
            AddLinkedParcelWhere(oWhere, "ebLinkedParcelStatus", "ParcelStatus.Code");
            AddLinkedParcelWhere(oWhere, "ebLinkedCounty", "County.Code");
            AddLinkedParcelWhere(oWhere, "ebLinkedArea", "Area.Code");
            AddLinkedParcelWhere(oWhere, "ebLinkedSubdivision", "SubDivisionCode");
            AddLinkedParcelWhere(oWhere, "ebLinkedSection", "Section");
            AddLinkedParcelWhere(oWhere, "ebLinkedLot", "Lot");
            AddLinkedParcelWhere(oWhere, "ebLinkedBlock", "Block");
            AddLinkedParcelWhere(oWhere, "ebLinkedDistrict", "ParcelDistricts.District");
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyID", "PropertyID");
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyName", "PropertyName");
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyType", "PropertyType.Code");

            // In the search return a list of Addresses. Gets the current address object.
            ICAAddress address = null;
            IComponent oParent = CompList.GetByID(MakeID());
            address = (ICAAddress)FindAddressProperty(oParent);
            if (address == null) address = (ICAAddress)NewComponent("Welririx.Property.Address");

            // The text before the first dot is dropped and the text after the last dot is dropped
            // too. For "A.B.C" this gives "B.C" and then the family "B". A moniker with fewer than
            // two dots makes Substring throw.
            string strMoniker = m_strMoniker.Substring(m_strMoniker.IndexOf(".") + 1);
            string strFamily = strMoniker.Substring(0, strMoniker.LastIndexOf("."));
            // oSelect may be null when only conditions are wanted; IsCurrent and Version are added
            // only when columns are being selected.
            if (oSelect != null)
            {
                oSelect.Add(new IDOperativeByCommonID(strFamily, m_strQualNamePrefix + ".IsCurrent"));
                oSelect.Add(new IDOperativeByCommonID(strFamily, m_strQualNamePrefix + ".Version"));
            }

            result = address.GetSearchParams(strFamily, m_strQualNamePrefix, oSelect, oWhere, oOrder, bKeysOnly, false);

            return result;
        }

        /// <summary>
        /// Add an appropriate amount of conditions to the given DBOperativeCollection based on the values
        /// of the control children of this applet.
        /// </summary>
        /// <param name="oSelect"> the object that holds the undecided values. </param>
        /// <param name="oWhere"> the conditions values read from input </param>
        /// <param name="oOrder"> not defined </param>
        /// <param name="bKeysOnly">  a bool to determine if only key values may be searched for </param>
        /// <param name="id"> enumerator to get the proper control and value. </param>
        /// <param name="strFamily"> the address family defined by the parent of the page </param>
        /// <param name="strPrefix"> an additional prefix to use for the moniker in the search select </param>
        /// <returns> the result of the operation. </returns>
        public override Result GetSearchParams(System.Collections.IDictionaryEnumerator id, string strFamily, string strPrefix,
            DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
        {

            // This overload builds a fresh address from posted values instead of the current
            // address, so only non-empty values are applied.
            Result result = Result.Success;
            ICAAddress address = (ICAAddress)NewComponent("Welririx.Property.Address");

            while (id.MoveNext())
            {
                string strKey = id.Key.ToString();
                // Keys are matched by suffix, so any prefix works. "ebStName" does not end with
                // "ebStNum", so the number and name boxes never collide.
                if (strKey.EndsWith("ebStNum") && (id.Value != null && id.Value.ToString().Length > 0)) address.StreetNumber = (string)id.Value;
                if (strKey.EndsWith("ebPreDir") && (id.Value != null && id.Value.ToString().Length > 0)) address.PreDirection.Code = (string)id.Value;
                if (strKey.EndsWith("ebStName") && (id.Value != null && id.Value.ToString().Length > 0)) address.StreetName = (string)id.Value;
                if (strKey.EndsWith("ebSuffix") && (id.Value != null && id.Value.ToString().Length > 0)) address.StreetSuffix.Code = (string)id.Value;
                if (strKey.EndsWith("ebPostDir") && (id.Value != null && id.Value.ToString().Length > 0)) address.PostDirection.Code = (string)id.Value;
                if (strKey.EndsWith("ebStSub") && (id.Value != null && id.Value.ToString().Length > 0)) address.StreetSubDesignation = (string)id.Value;
                if (strKey.EndsWith("ebCity") && (id.Value != null && id.Value.ToString().Length > 0)) address.City = (string)id.Value;
                if (strKey.EndsWith("ebProvince") && (id.Value != null && id.Value.ToString().Length > 0)) address.Province = (string)id.Value;
                if (strKey.EndsWith("ebPostalCode") && (id.Value != null && id.Value.ToString().Length > 0)) address.PostalCode = (string)id.Value;
            }

            result = address.GetSearchParams(strFamily, strPrefix, oSelect, oWhere, oOrder, bKeysOnly, false);

            return result;

        }

        /// <summary>
        /// Looks up the designer ID first and then the short ID, so calling this again after a
        /// rename on a later postback still finds the control.
        /// </summary>
        private void ConfigureSearchField(string ascxControlName, string bindCommonId, string newControlName)
        {
            // The cast assumes any control found under either name is an EditBox.
            EditBox ctrlEditBox = (EditBox)FindControl(ascxControlName);
            // Maybe someone already renamed the control
            if (ctrlEditBox == null)
            {
                ctrlEditBox = (EditBox)FindControl(newControlName);
            }

            if (ctrlEditBox != null && m_isSearchManual)
            {
                // If it was found and the search is manual, rename it to the new ID.
                ctrlEditBox.ID = newControlName;
            }
        }

        private void AddLinkedPropertyWhere(DBOperativeCollection oWhere, string controlID, string propertyName)
        {
            string strAddrLinkedProperty = (string)GetControlValueContaining(controlID);
            // Null and empty both mean no filter.
            if (strAddrLinkedProperty != null && strAddrLinkedProperty != string.Empty)
            {
                //Replace '?' with '_' so it matches a single character in the search.
                strAddrLinkedProperty = strAddrLinkedProperty.ToString().Replace("?", "_");
                oWhere.Add(new IDOperativeByCommonID("Property", "Address.PropertyAddressLinks.PropertyKey."
                    + propertyName, ComparisonOperator.Like, strAddrLinkedProperty));
            }
        }

        private void AddLinkedParcelWhere(DBOperativeCollection oWhere, string controlID, string propertyName)
        {
            string strAddrLinkedParcel = (string)GetControlValueContaining(controlID);
            if (strAddrLinkedParcel != null && strAddrLinkedParcel != string.Empty)
            {
                //Replace '?' with '_' so it matches a single character in the search.
                strAddrLinkedParcel = strAddrLinkedParcel.ToString().Replace("?", "_");
                oWhere.Add(new IDOperativeByCommonID("Property", "Address.AddressParcelLinks.Parcel."
                    + propertyName, ComparisonOperator.Like, strAddrLinkedParcel));
            }
        }
    }
}
