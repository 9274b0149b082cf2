using System;
using System.Data.OleDb;
using System.Collections;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Data.Connector;
using Welririx.Core.Security.Integration;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Net;
using Welririx.Core.Data.Paging;
using Welririx.Property;


namespace Welririx.Property
{
	// ****************************** AUSTRALIAN ONLY ******************************
	/// <summary>
	/// Summary description for AddrAUBrowserSearchApplet.
	/// </summary>
	public class AddrAUBrowserSearchApplet : AddressBaseBrowserSearchApplet
	{
        /// <summary>
        /// Gets the string that prefix's the 'qualified name'.
        /// </summary>
        protected override string QualifiedNamePrefix { get { return m_strQualNamePrefix; } }

		/// <summary>
		/// gets the path to the applet panel.
		/// </summary>
		protected override string PageUrl { get { return base.PagePath + "/AddrAUBrowserSearchPanel.ascx"; } }
		/// <summary>
		/// Popup page used by this search applet; the path is appended to the page path the same
		/// way as the panel page.
		/// </summary>
		protected override string CustomPopupPage { get { return "/AddrAuPopupOnly.ascx"; } }
        protected override bool UseSearchPanel { get { return true; } }
        /// <summary>
        /// Used only because UseSearchPanel returns true; the control IDs on this panel are the
        /// ones InitialLoad renames.
        /// </summary>
        protected override string SearchPanelPage { get { return "/AddrAUSearchPanel.ascx"; } }

		/// <summary>
		/// A screen load here would set any of the controls to the value that requires further definition.
		/// </summary>
		/// <returns></returns>
		protected override Result InitialLoad()
		{
            // Stays Success whether or not manual search is on; renaming controls reports no
            // failure.
            Result result = Result.Success;

            // In manual search mode the panel's controls are renamed to the short eb* IDs, which
            // the dictionary-based GetSearchParams matches by suffix.
            if (m_isSearchManual)
            {
                this.ConfigureSearchField("SearchEdit_StreetFlat", ".Flat", "ebFlat");
                this.ConfigureSearchField("SearchEdit_StreetebHouseNum", ".HouseNumber", "ebHouseNum");
                this.ConfigureSearchField("SearchEdit_StreetebStName", ".StreetName", "ebStName");
                this.ConfigureSearchField("SearchEdit_StreetebSuffix", ".StreetType.Code", "ebSuffix");
                this.ConfigureSearchField("SearchEdit_StreetebCity", ".Suburb", "ebCity");
                this.ConfigureSearchField("SearchEdit_StreetebState", ".State", "ebState");
                this.ConfigureSearchField("SearchEdit_StreetebPC", ".PostalCode", "ebPC");
            }

			return result;
		}

        /// <summary>
        /// Only reads the three fields when the base restore succeeded. The bool cast throws if
        /// "m_isSearchManual" was never saved, so SaveStateSettings must have run first.
        /// </summary>
        protected override Result RetrieveStateSettings()
        {
            Result result = base.RetrieveStateSettings();

            if (result.IsSuccess)
            {
                m_strMoniker = (string)this.GetStateValue("m_strMoniker");
                m_strQualNamePrefix = (string)this.GetStateValue("m_strQualNamePrefix");
                m_isSearchManual = (bool)this.GetStateValue("m_isSearchManual");
            }

            return result;
        }

        /// <summary>
        /// Keys must match those read in RetrieveStateSettings and cleared in CleanUpStateSettings;
        /// renaming one breaks the round trip.
        /// </summary>
        protected override void SaveStateSettings(bool final)
        {
            base.SaveStateSettings(final);

            this.SaveStateValue("m_strMoniker", m_strMoniker);
            this.SaveStateValue("m_strQualNamePrefix", m_strQualNamePrefix);
            this.SaveStateValue("m_isSearchManual", m_isSearchManual);
        }

        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();

            this.ClearStateValue("m_strMoniker");
            this.ClearStateValue("m_strQualNamePrefix");
            this.ClearStateValue("m_isSearchManual");
        }

        /// <summary>
        /// This implements the kind of search method that gathers the search parameters and builds
        /// a comprehensive where statement and select statement.  When the done, this calls the base
        /// class method to perform the actual search and return the results in the form of a data set.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override Result DoSearch(out DataSetPager data)
        {
            Result result = Result.Success;
            // The select and where collections are filled by GetSearchParams first, then the
            // alternate-street groups are appended to the where clause.
            DBOperativeCollection oSelect = new DBOperativeCollection();
            DBOperativeCollection oWhere = new DBOperativeCollection();
            DBOperativeCollection oWhereDup = new DBOperativeCollection();
            DBOperativeCollection oWhereDup2 = new DBOperativeCollection();
            DBOperativeCollection oWhereStreet = new DBOperativeCollection();
            DBOperativeCollection oWhereStreets = new DBOperativeCollection();
            IAUAddress addrMaster = null;
            // The master address component must exist; without an address it gets a blank
            // IAUAddress, which asks for nothing.
            IComponent componentMaster = base.CompList.GetByID(MakeID());

            //get the master address to look up
            addrMaster = (IAUAddress)FindAddressProperty(componentMaster);
            if (addrMaster == null) addrMaster = (IAUAddress)NewComponent("Welririx.Property.Address");

            //get the search params, all but the street, which is matched on any of the three
            //  streets below
            string strStreetName = addrMaster.StreetName, strStreetType = addrMaster.StreetType.Code;
            addrMaster.StreetName = "";
            addrMaster.StreetType.Code = " ";
            result = GetSearchParams(oSelect, oWhere, null, false);
            addrMaster.StreetName = strStreetName;
            addrMaster.StreetType.Code = strStreetType;
            oWhereStreet.Add(new IDOperativeByCommonID("Property", "Address.StreetName", ComparisonOperator.Like, strStreetName.Trim()));
            oWhereStreet.Add(new IDOperativeByCommonID("Property", "Address.StreetType", ComparisonOperator.Like, addrMaster.StreetType));
            oWhereStreets.Add(new IDOpNestCollection(oWhereStreet, Concatinator.AND, Concatinator.OR));

            //add the alternate street names, each as a nested collection of the street group.
            //  The dups will always be 'like'... cause you know they look differently.
            oWhereDup.Add(new IDOperativeByCommonID("Property", "Address.Street2Name", ComparisonOperator.Like, addrMaster.StreetName));
            // Name and type are ANDed inside each group, and the groups are ORed with each other
            // and ANDed with the rest of the where clause, so an address is also found by its
            // alternate street, within the other criteria.
            oWhereDup.Add(new IDOperativeByCommonID("Property", "Address.Street2Type", ComparisonOperator.Like, addrMaster.StreetType));
            oWhereStreets.Add(new IDOpNestCollection(oWhereDup, Concatinator.AND, Concatinator.OR));

            oWhereDup2.Add(new IDOperativeByCommonID("Property", "Address.Street3Name", ComparisonOperator.Like, addrMaster.StreetName));
            oWhereDup2.Add(new IDOperativeByCommonID("Property", "Address.Street3Type", ComparisonOperator.Like, addrMaster.StreetType));
            // Street3 gets its own group so Street2 and Street3 conditions stay separate.
            oWhereStreets.Add(new IDOpNestCollection(oWhereDup2, Concatinator.AND, Concatinator.OR));
            oWhere.Add(new IDOpNestCollection(oWhereStreets, Concatinator.AND, Concatinator.AND));
                
            //perform the search. This puts the results where they belong in the UCC.
            result += base.GetSearchResults(out data, oSelect, oWhere);
            // A failure from GetSearchParams is kept; the search result only follows a success.
            return result;
        }

        /// <summary>
        /// This fetches the search parameters from the UCC and fills in the collection.
        /// </summary>
        /// <param name="oSelect"></param>
        /// <param name="oWhere"></param>
        /// <param name="oOrder"></param>
        /// <param name="bKeysOnly"></param>
        /// <returns></returns>
        public override Result GetSearchParams(DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
        {
            Result result = Result.Success;

            //Additional where fields...
            AddLinkedParcelWhere(oWhere, "ebLinkedParcelID", "ParcelID");
            // Every linked-parcel field that has a value adds one LIKE condition; empty fields add
            // nothing.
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

            // Australia Only
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyID", "PropertyID");
            // Linked-property filters go through Address.PropertyAddressLinks.PropertyKey rather
            // than the parcel links.
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyName", "PropertyName");
            AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyType", "PropertyType.Code");

            // Additional Select Fields
            IAddress addrMaster = null;
            IComponent componentMaster;

            // The master component is looked up again here because this method is also called on
            // its own, outside DoSearch.
            componentMaster = base.CompList.GetByID(MakeID());

            addrMaster = (IAddress)FindAddressProperty(componentMaster);
            if (addrMaster == null) addrMaster = (IAddress)NewComponent("Welririx.Property.Address");

            // Takes everything after the first dot of the moniker, then drops the last segment.
            // For example "A.B.C.D" gives "B.C.D" and then "B.C". If the moniker has no second
            // dot, LastIndexOf returns -1 and Substring throws.
            string monikerTail = m_strMoniker.Substring(m_strMoniker.IndexOf(".") + 1);
            string myFamily = monikerTail.Substring(0, monikerTail.LastIndexOf("."));


            // oSelect may be null, for example from callers that only need the where clause;
            // oWhere is not checked for null.
            if (oSelect != null)
            {
                // IsCurrent and Version are always selected, in addition to whatever the address
                // adds.
                oSelect.Add(new IDOperativeByCommonID(myFamily, m_strQualNamePrefix + ".IsCurrent" ));
                oSelect.Add(new IDOperativeByCommonID(myFamily, m_strQualNamePrefix + ".Version" ));
            }


            // Grab locale specific params - these are returned primarily because
            // we want to do a row-qualified search (aka no street name search...)
            result = addrMaster.GetSearchParams(myFamily, m_strQualNamePrefix, oSelect, oWhere, oOrder, bKeysOnly, false);
            return result;
        }

        public override Result GetSearchParams
           (
           System.Collections.IDictionaryEnumerator id,
           string strFamily,
           string strPrefix,
           DBOperativeCollection oSelect,
           DBOperativeCollection oWhere,
           DBOperativeCollection oOrder,
           bool bKeysOnly
           )
        {
            Result result = Result.Success;
            // A temporary address is filled from the dictionary only so that its own
            // GetSearchParams can build the conditions.
            IAUAddress address = (IAUAddress)NewComponent("Welririx.Property.Address");


            while (id.MoveNext())
            {
                // Keys are matched by suffix, so prefixed control IDs still map to the right
                // field. Empty or null values are skipped and leave the field unset.
                string key = id.Key.ToString();

                if (key.EndsWith("ebFlat") && id.Value != null && id.Value.ToString().Length > 0)
                {

                    address.Flat = (string)(id.Value);
                }

                if (key.EndsWith("ebHouseNum") && id.Value != null && id.Value.ToString().Length > 0)
                {                   
                    address.HouseNumber = (string)(id.Value);
                }

                if (key.EndsWith("ebStName") && id.Value != null && id.Value.ToString().Length > 0)
                {

                    address.StreetName = (string)(id.Value);
                }

                if (key.EndsWith("ebSuffix") && id.Value != null && id.Value.ToString().Length > 0)
                {

                    // This writes through the StreetType object and does not replace it.
                    address.StreetType.Code = (string)(id.Value);
                }

              
                if (key.EndsWith("ebCity") && id.Value != null && id.Value.ToString().Length > 0)
                {
                  
                    address.Suburb = (string)(id.Value);

                }
                

                if (key.EndsWith("ebState") && id.Value != null && id.Value.ToString().Length > 0)
                {
                    
                    address.State = (string)(id.Value);
                }

                if (key.EndsWith("ebPC") && id.Value != null && id.Value.ToString().Length > 0)
                {
                    // The value is cast to string, so a non-string value throws even though the
                    // length check used ToString.
                    address.PostalCode = (string)(id.Value);
                }
                
            }
            //since we're 'using' the data... grab the keys and stuff normally...

            result = address.GetSearchParams(strFamily, strPrefix, oSelect, oWhere, oOrder, bKeysOnly, false);
            return result;
        }

        /// <summary>
        /// Looks up the panel's original control ID first. If that is not found, it tries the
        /// renamed ID, so calling this again after the rename still finds the field.
        /// </summary>
        void ConfigureSearchField(string ascxControlName, string bindCommonId, string newControlName)
        {
            EditBox field = (EditBox)FindControl(ascxControlName);

            if (field == null)
            {
                field = (EditBox)FindControl(newControlName);
            }
            if (field != null)
            {
                // The field is renamed only in manual search mode.
                if (m_isSearchManual == true)
                {
                    field.ID = newControlName;
                }
            }
        }

        void AddLinkedPropertyWhere(DBOperativeCollection oWhere, string controlID, string propertyName)
        {
            string controlValue = (string)GetControlValueContaining(controlID);
            if (controlValue != null && controlValue != string.Empty)
            {
                // "?" is turned into "_", the single-character LIKE wildcard, so users can type
                // "?" as a wildcard.
                controlValue = controlValue.ToString().Replace("?", "_");
                oWhere.Add(new IDOperativeByCommonID("Property", "Address.PropertyAddressLinks.PropertyKey." + propertyName, ComparisonOperator.Like, controlValue));
            }
        }

        void AddLinkedParcelWhere(DBOperativeCollection oWhere, string controlID, string propertyName)
        {
            string controlValue = (string)GetControlValueContaining(controlID);
            if (controlValue != null && controlValue != string.Empty)
            {
                // The same "?" to "_" mapping as for property links.
                controlValue = controlValue.ToString().Replace("?", "_");
                oWhere.Add(new IDOperativeByCommonID("Property", "Address.AddressParcelLinks.Parcel." + propertyName, ComparisonOperator.Like, controlValue));
            }
        }
	}
}
