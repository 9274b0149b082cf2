/*
 * Searches addresses by the GB field set (house name and number, street, locality, town, county,
 * post code, sub-unit, second locality, intersecting and block streets) from a browser applet.
 * InitViewEx registers the applet's component under its moniker, and DoSearch and the first
 * GetSearchParams fetch it again by MakeID() to read the address being searched for. DoSearch gets
 * the ordinary criteria from GetSearchParams with the street name blanked, adds its own grouped
 * street criteria and passes both collections to the base GetSearchResults. The moniker,
 * qualified-name prefix and manual-search flag are kept across requests by the save, retrieve and
 * clean-up state overrides, which share three keys.
 */
using System;
using System.Collections;
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Configuration;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Utilities;
using Welririx.Core.Messaging;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
    /// <summary>
    /// Summary description for AddrGBBrowserSearchApplet.
    /// </summary>
    public class AddrGBBrowserSearchApplet : AddressBaseBrowserSearchApplet
    {
        /// <summary>
        /// Returns the prefix that RetrieveStateSettings restores; GetSearchParams puts it in front
        /// of the IsCurrent and Version selects and passes it to the address's own criteria
        /// builder.
        /// </summary>
        protected override string QualifiedNamePrefix
        {
            get
            {
                return m_strQualNamePrefix;
            }

        }

        /// <summary>
        /// Built from PagePath plus the panel file name, so the panel path moves with PagePath.
        /// </summary>
        protected override string PageUrl
        {
            get
            {
                return PagePath + "/AddrGBBrowserSearchPanel.ascx";
            }
        }

        protected override string CustomPopupPage
        {
            get
            {
                return "/AddrGBPopupOnly.ascx";
            }
        }

        protected override bool UseSearchPanel
        {
            get
            {
                return true;
            }
        }

        protected override string SearchPanelPage
        {
            get
            {
                return "/AddrGBSearchPanel.ascx";
            }
        }

        /// <summary>
        /// Adds nothing to the base defaults; the base result is returned unchanged.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result ret = base.SetDefaultValues();

            return ret;
        }

        /// <summary>
        /// The component is registered in CompList before base.InitViewEx runs, so the base can
        /// already find it by MakeID() during initialisation; the base result is what is returned,
        /// as the local result is still Success at that point.
        /// </summary>
        public override Result InitViewEx(Object oKey, string strUccControl)
        {
            Result ret = Result.Success;

            if (ret.IsSuccess)
            {
                // Keyed by the moniker with this applet's ID; DoSearch and GetSearchParams fetch
                // the component back with CompList.GetByID(MakeID()).
                CompList.Add(m_strMoniker, MakeID()); //register as active
            }

            ret = base.InitViewEx(oKey, strUccControl);

            return ret;
        }

        /// <summary>
        /// Controls are renamed only for a manual search; in either case the result is always
        /// Success, whether or not any control is found.
        /// </summary>
        protected override Result InitialLoad()
        {

            Result res = Result.Success;

            //Hooking up the Controls in Our supplied user control versus the user supplied control
            if (m_isSearchManual)
            {
                // Each call looks for the panel's SearchEdit_ box, falls back to the short name
                // and gives the box the short ID, e.g. SearchEdit_ebTown becomes ebTown; the short
                // IDs end with the suffixes that the enumeration overload of GetSearchParams tests
                // with EndsWith. A box found under neither name is skipped.
                ConfigureSearchField("SearchEdit_ebHouseName", ".HouseName", "ebHouseName");

                ConfigureSearchField("SearchEdit_ebStNum", ".HouseNumber", "ebStNum");

                ConfigureSearchField("SearchEdit_ebStName", ".StreetName", "ebStName");

                ConfigureSearchField("SearchEdit_ebLocality", ".Locality", "ebLocality");

                ConfigureSearchField("SearchEdit_ebTown", ".Town", "ebTown");

                ConfigureSearchField("SearchEdit_ebCounty", ".County", "ebCounty");

                ConfigureSearchField("SearchEdit_ebPostCode", ".PostCode", "ebPostCode");

                ConfigureSearchField("SearchEdit_ebSubHouseName", ".SubUnitHouseName", "ebSubHouseName");

                ConfigureSearchField("SearchEdit_ebLocality2", ".Locality2", "ebLocality2");

                // The intersecting and block street boxes keep the Street prefix in their new IDs,
                // matching the StreetebIsectStName and StreetebBlockStName suffixes tested in the
                // enumeration overload.
                ConfigureSearchField("SearchEdit_StreetebIsectStName", ".Street2Name", "StreetebIsectStName");

                ConfigureSearchField("SearchEdit_StreetebBlockStName", ".Street3Name", "StreetebBlockStName");

            }

            return res;
        }
 


        /// <summary>
        /// Retrieves and creates the applet state-specific.
        /// </summary>
        protected override Result RetrieveStateSettings()
        {
            Result res = base.RetrieveStateSettings();

            if (res.IsSuccess)
            {
                // Restored only when the base succeeds, and all three keys must have been written
                // by SaveStateSettings first: unboxing a missing m_isSearchManual value to bool
                // throws.
                m_strMoniker = (string)this.GetStateValue("m_strMoniker");
                m_strQualNamePrefix = (string)this.GetStateValue("m_strQualNamePrefix");
                m_isSearchManual = (bool)this.GetStateValue("m_isSearchManual");
            }

            return res;
        }

        /// <summary>
        /// Save the applet state-specific variables.
        /// </summary>
        protected override void SaveStateSettings(bool final)
        {
			// call the base class
            base.SaveStateSettings(final);

            // These key strings are the ones read in RetrieveStateSettings and cleared in
            // CleanUpStateSettings; renaming one means changing all three methods.
            SaveStateValue("m_strMoniker", m_strMoniker);
            SaveStateValue("m_strQualNamePrefix", m_strQualNamePrefix);
            SaveStateValue("m_isSearchManual", m_isSearchManual);

        }

        /// <summary>
        /// cleanup state setting, no need for temporary settings
        /// </summary>
        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            // Clears the same three keys after the base has cleared its own.
            ClearStateValue("m_strMoniker");
            ClearStateValue("m_strQualNamePrefix");
            ClearStateValue("m_isSearchManual");
        }

        /// <summary>
        /// Default constructor
        /// Initializes a new instance of the AddrGBBrowserSearchApplet class.
        /// </summary>
        public AddrGBBrowserSearchApplet() : base() { }

        /// <summary>
        /// Do Search.
        /// </summary>
        /// <docdetails
        ///     name="DoSearch(out DataSetPager) : Result"
        ///     prefix="Rule"
        ///     access="public"
        ///     returns="Result">
        ///     <param name="data" type="DataSetPager" direction="out">
        ///         <summary>
        ///             Results are stored in DataSetPager object.
        ///         </summary>
        ///     </param>
        /// </docdetails>
        public override Result DoSearch(out DataSetPager data)
        {
            Result ret = Result.Success;
            // oSelect and oWhere take the ordinary criteria; the three street collections are
            // built separately and nested into oWhere at the end.
            DBOperativeCollection oSelect = new DBOperativeCollection();
            DBOperativeCollection oWhere = new DBOperativeCollection();
            DBOperativeCollection ocStreet2 = new DBOperativeCollection();
            DBOperativeCollection ocStreet3 = new DBOperativeCollection();
            DBOperativeCollection ocStreets = new DBOperativeCollection();
            IGBAddress currItem = null;
            
            // This needs the registration made in InitViewEx. A component without an address
            // gets a blank one, which asks for nothing.
            IComponent myComp = CompList.GetByID(MakeID());

            currItem = (IGBAddress)FindAddressProperty(myComp);
            if (currItem == null) currItem = (IGBAddress)NewComponent("Welririx.Property.Address");

            // A failure of GetSearchParams is kept by the sum with GetSearchResults. The street
            // name is left out of its criteria: it is matched below on any of the three streets.
            string strStreet = currItem.StreetName;
            // Blanked only for the GetSearchParams call and restored straight after, so the
            // component keeps its street name.
            currItem.StreetName = "";
            ret = GetSearchParams(oSelect, oWhere, null, false);
            currItem.StreetName = strStreet;
            // The main street match uses Like on the trimmed name, while the two other street
            // matches below use CONTAINS with the untrimmed value; e.g. " High St " is compared
            // here as "High St" but below as " High St ".
            ocStreets.Add(new IDOperativeByCommonID("Property", "Address.StreetName", ComparisonOperator.Like, strStreet.Trim()));
            // Each street clause is wrapped in its own nest joined by OR, so an address matches
            // when the current street name is its street or appears as either its intersecting
            // street (Street2Name) or its block street (Street3Name); the other criteria narrow all.
            ocStreet2.Add(new IDOperativeByCommonID("Property", "Address.Street2Name" , ComparisonOperator.CONTAINS, currItem.StreetName));
            ocStreets.Add(new IDOpNestCollection(ocStreet2, Concatinator.AND, Concatinator.OR));

            ocStreet3.Add(new IDOperativeByCommonID("Property", "Address.Street3Name" , ComparisonOperator.CONTAINS, currItem.StreetName));
            ocStreets.Add(new IDOpNestCollection(ocStreet3, Concatinator.AND, Concatinator.OR));
            oWhere.Add(new IDOpNestCollection(ocStreets, Concatinator.AND, Concatinator.AND));

            // The += combines both results, and the data out parameter is assigned by the base
            // call even when GetSearchParams has failed.
            ret += base.GetSearchResults(out data, oSelect, oWhere);

            return ret;
        }

        /// <summary>
        /// Copied from the AddressBaseSmartSearchApplet-This is to replace the SearchPanel with our own SearchPanel.  Inlcudes the Street2Name(intersection) and Street3Name(Block)
        /// Get search parameters.
        /// </summary>
        /// <param name="oSelect">Select object</param>
        /// <param name="oWhere">Where object</param>
        /// <param name="oOrder">Order object</param>
        /// <param name="bKeysOnly">Return keys only?</param>
        /// <docdetails
        ///     name="GetSearchParams(DBOperativeCollection, DBOperativeCollection, DBOperativeCollection, bool) : Result"
        ///     prefix="Rule"
        ///     access="public"
        ///     returns="Result">
        /// </docdetails>
        public override Result GetSearchParams(DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
        {
            Result ret = Result.Success;
            IGBAddress currItem = null;

            // Each linked-parcel filter is added only when its control holds a non-empty value, so
            // an empty panel adds no parcel criteria; the second argument is appended to
            // Address.AddressParcelLinks.Parcel.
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

            // Linked-property filters work the same way under
            // Address.PropertyAddressLinks.PropertyKey.
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyID", "PropertyID");
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyName", "PropertyName");
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyType", "PropertyType.Code");

            // Same lookup and fallback to a newly created Address component as in DoSearch.
            IComponent myComp = CompList.GetByID(MakeID());

            currItem = (IGBAddress)FindAddressProperty(myComp);
            if (currItem == null) currItem = (IGBAddress)NewComponent("Welririx.Property.Address");

            // Example: for a moniker of the form A.B.C the tail after the first dot is B.C, and
            // the family name, everything before the tail's last dot, is B. The moniker needs at
            // least two dots; otherwise LastIndexOf gives -1 and Substring throws.
            string strMonikerTail = m_strMoniker.Substring(m_strMoniker.IndexOf(".")+1);
            //remove the family name suffix from the qualified name
            string strFamilyName = strMonikerTail.Substring(0, strMonikerTail.LastIndexOf("."));


            // With a null oSelect no IsCurrent or Version columns are added, and the null
            // collection is still passed on to the address.
            if (oSelect != null)
            {
                oSelect.Add(new IDOperativeByCommonID(strFamilyName, m_strQualNamePrefix + ".IsCurrent"));
                oSelect.Add(new IDOperativeByCommonID(strFamilyName, m_strQualNamePrefix + ".Version"));
            }

            // The method's result is this call's result, since the linked filters above return
            // none.
            ret = currItem.GetSearchParams(strFamilyName, m_strQualNamePrefix, oSelect, oWhere, oOrder, bKeysOnly, false);

            return ret;
        }

        /// <summary>
        /// Get search parameters.
        /// </summary>
        /// <param name="id">Used to loop through controls.</param>
        /// <param name="strFamily">Parent Family</param>
        /// <param name="strPrefix"></param>
        /// <param name="oSelect">Select object</param>
        /// <param name="oWhere">Where object</param>
        /// <param name="oOrder">Order object</param>
        /// <param name="bKeysOnly">Return keys only?</param>
        /// <docdetails
        ///     name="GetSearchParams(IDictionaryEnumerator, string,string, DBOperativeCollection, DBOperativeCollection, DBOperativeCollection, bool) : Result"
        ///     prefix="Rule"
        ///     access="public"
        ///     returns="Result">
        /// </docdetails>
        public override Result GetSearchParams(IDictionaryEnumerator id, string strFamily, string strPrefix, DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
        {
            Result ret = Result.Success;
            // Starts from a new Address component, not the registered one, so only values found in
            // the enumeration become criteria.
            IGBAddress currItem = (IGBAddress)NewComponent("Welririx.Property.Address");

            // Translate the thing into i_params
            while (id.MoveNext())
            {
                string key = id.Key.ToString();

                // Values for the owner's fields.
                if ((key.EndsWith("ebHouseName")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.HouseName = (string)id.Value;
                }
                if ((key.EndsWith("ebStNum")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.HouseNumber = (string)id.Value;
                }
                if ((key.EndsWith("ebStName")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.StreetName = (string)id.Value;
                }
                if ((key.EndsWith("ebLocality")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.Locality = (string)id.Value;
                }
                if ((key.EndsWith("ebTown")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.Town = (string)id.Value;
                }
                if ((key.EndsWith("ebCounty")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.County = (string)id.Value;
                }
                if ((key.EndsWith("ebPostCode")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.PostCode = (string)id.Value;
                }
                if ((key.EndsWith("ebSubHouseName")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.SubUnitHouseName = (string)id.Value;
                }
                if ((key.EndsWith("ebLocality2")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.Locality2 = (string)id.Value;
                }
                if ((key.EndsWith("StreetebIsectStName")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.Street2Name = (string)id.Value;
                }

                if ((key.EndsWith("StreetebBlockStName")) && (id.Value != null) && (id.Value.ToString().Length > 0))
                {
                    currItem.Street3Name = (string)id.Value;
                }

            }

            // Uses the caller's family and prefix rather than those derived from the moniker.
            ret = currItem.GetSearchParams(strFamily, strPrefix, oSelect, oWhere, oOrder, bKeysOnly, false);
            return ret;
        }


        private void ConfigureSearchField( string ascxControlName , string bindCommonId , string newControlName)
        {
            // The lookup under the panel name falls back to the short name, so the box is found
            // whether or not it already carries the short ID.
            EditBox eb = (EditBox)FindControl(ascxControlName);
            if (eb == null)
            {
                eb = (EditBox)FindControl(newControlName);
            }

            // m_isSearchManual is checked again here, although InitialLoad calls this method only
            // when it is set.
            if ((eb != null) && (m_isSearchManual))
            {
                eb.ID = newControlName;
            }
        }

        private void AddLinkedPropertyWhere(DBOperativeCollection oWhere, string controlID, string propertyName)
        {
            // The control is looked up with GetControlValueContaining and the short ID, e.g.
            // ebLinkedPropertyID; a null or empty value adds no criterion.
            string searchValue = (string)GetControlValueContaining(controlID);
            if (searchValue != null && searchValue != string.Empty)
            {
                // Each question mark becomes an underscore before the CONTAINS criterion is built,
                // e.g. "AB?12" becomes "AB_12".
                searchValue = searchValue.ToString().Replace("?", "_");
                oWhere.Add(new IDOperativeByCommonID("Property",
                    "Address.PropertyAddressLinks.PropertyKey." + propertyName,
                    ComparisonOperator.CONTAINS, searchValue));
            }
        }

        private void AddLinkedParcelWhere(DBOperativeCollection oWhere, string controlID, string propertyName)
        {
            string searchValue = (string)GetControlValueContaining(controlID);
            if (searchValue != null && searchValue != string.Empty)
            {
                // Same replacement as AddLinkedPropertyWhere, under the parcel path; e.g.
                // ebLinkedCounty adds a CONTAINS on Address.AddressParcelLinks.Parcel.County.Code.
                searchValue = searchValue.ToString().Replace("?", "_");
                oWhere.Add(new IDOperativeByCommonID("Property",
                    "Address.AddressParcelLinks.Parcel." + propertyName,
                    ComparisonOperator.CONTAINS, searchValue));
            }
        }
  


    }
}
