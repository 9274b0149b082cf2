using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.UI.Web.Controls;

using Welririx.Core;
using Welririx.Core.BusinessRule;
using Welririx.Core.Validation;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.UI.Designer;
using Welririx.UI.Web;
using Welririx.Core.Business;
using Welririx.Core.Localization;

namespace Welririx.Property
{
    /// <summary>
    /// NZAddress Applet
    /// </summary>
    public class AddrNZBrowserSearchApplet : AddressBaseBrowserSearchApplet
    {
        protected override string QualifiedNamePrefix
            { get { return m_strQualNamePrefix; } }

        protected override string PageUrl
        {
            get
            {
                return base.PagePath + "/AddrNZBrowserSearchPanel.ascx";
            }
        }
     

        protected override string CustomPopupPage
        {
            get
            {
                return "/AddrNZPopupOnly.ascx";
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
                return "/AddrNZSearchPanel.ascx";
            }
        }

        protected override Result InitialLoad()
        {
            Result result = Result.Success;

            // Search fields are renamed only in manual search mode. Otherwise the controls keep
            // their panel IDs.
            if(m_isSearchManual)
            {
                // Each panel control is given the short ID that the rest of the search looks up,
                // so these IDs must stay in step with the panel markup.
                ConfigureSearchField("SearchEdit_StreetFlat", ".Flat", "ebFlat");
                ConfigureSearchField("SearchEdit_StreetebHouseNum", ".HouseNumber", "ebHouseNum");
                ConfigureSearchField("SearchEdit_StreetebStName", ".StreetName", "ebStName");
                ConfigureSearchField("SearchEdit_StreetebSuffix", ".StreetType.Code", "ebSuffix");
                ConfigureSearchField("SearchEdit_StreetebCity", ".Suburb", "ebCity");
                ConfigureSearchField("SearchEdit_StreetebState", ".State", "ebState");
                ConfigureSearchField("SearchEdit_StreetebPC", ".PostalCode", "ebPC");
            }
            return result;
        }

        protected override Result RetrieveStateSettings()
        {
            Result result = base.RetrieveStateSettings();

            if(result.IsSuccess)
            {
                // These three values must be saved, restored and cleared under the same keys,
                // because they drive the prefix, moniker parsing and manual mode on the next
                // request.
                m_strMoniker = (String)GetStateValue("m_strMoniker");
                m_strQualNamePrefix = (String)GetStateValue("m_strQualNamePrefix");
                // Unboxing to Boolean throws if no value was saved under this key.
                m_isSearchManual = (Boolean)GetStateValue("m_isSearchManual");
            }
            return result;
        }

        protected override void SaveStateSettings(Boolean final)
        {
            base.SaveStateSettings(final);
            SaveStateValue("m_strMoniker", m_strMoniker);
            SaveStateValue("m_strQualNamePrefix", m_strQualNamePrefix);
            SaveStateValue("m_isSearchManual", m_isSearchManual);
        }

        protected override void CleanUpStateSettings()
        {
            base.CleanUpStateSettings();
            ClearStateValue("m_strMoniker");
            ClearStateValue("m_strQualNamePrefix");
            ClearStateValue("m_isSearchManual");
        }

        /// <summary>
        /// Override DoSearch (overrides base class)
        /// also matches the street name and street type
        /// against the second and third street of an address
        /// </summary>
        /// <param name="data">the resulting paged data set.</param>
        public override Result DoSearch(out DataSetPager data) 
        {
            Result result = Result.Success;
            DBOperativeCollection selectOperativeCollection = new DBOperativeCollection();
            DBOperativeCollection whereOperativeCollection = new DBOperativeCollection(); //collection to  search on address
            DBOperativeCollection whereStreet3OperativeCollection = new DBOperativeCollection(); //collection to hold the conditions on Street 3 Name and Street 3 Type
            DBOperativeCollection whereStreet2OperativeCollection = new DBOperativeCollection(); //collection to hold the conditions on Street 2 Name and Street 2 Type
            DBOperativeCollection whereStreet1OperativeCollection = new DBOperativeCollection(); //collection to hold the street name and type of street 1
            DBOperativeCollection whereStreetsOperativeCollection = new DBOperativeCollection(); //collection to hold the groups of the three streets
            INZAddress searchAddress = null;
            IComponent addrComponent = CompList.GetByID(MakeID()); // address search panel
            searchAddress = (INZAddress)FindAddressProperty(addrComponent);
            if (searchAddress == null) searchAddress = (INZAddress)NewComponent("Welririx.Property.Address");
            
            // A failure here is kept by the later call. The street is left out of these criteria:
            // it is matched below on any of the three streets.
            String streetName = searchAddress.StreetName, streetType = searchAddress.StreetType.Code;
            searchAddress.StreetName = "";
            searchAddress.StreetType.Code = " ";
            result = GetSearchParams(selectOperativeCollection, whereOperativeCollection, null, false);
            searchAddress.StreetName = streetName;
            searchAddress.StreetType.Code = streetType;
            whereStreet1OperativeCollection.Add(new IDOperativeByCommonID("Property", "Address.StreetName", ComparisonOperator.Like, streetName.Trim()));
            whereStreet1OperativeCollection.Add(new IDOperativeByCommonID("Property", "Address.StreetType", ComparisonOperator.Like, searchAddress.StreetType));
            whereStreetsOperativeCollection.Add(new IDOpNestCollection(whereStreet1OperativeCollection, Concatinator.And, Concatinator.Or));

            // Adds an OR group that also matches the entered street name and type against the
            // second street of the address.
            whereStreet2OperativeCollection.Add(new IDOperativeByCommonID("Property", "Address.Street2Name", ComparisonOperator.Equals, searchAddress.StreetName));
            whereStreet2OperativeCollection.Add(new IDOperativeByCommonID("Property", "Address.Street2Type", ComparisonOperator.Equals, searchAddress.StreetType));
            // The name and type are ANDed inside the group, and the group is ORed with the
            // first street's group.
            whereStreetsOperativeCollection.Add(new IDOpNestCollection(whereStreet2OperativeCollection, Concatinator.And, Concatinator.Or));

            // Adds the same OR group for the third street.
            whereStreet3OperativeCollection.Add(new IDOperativeByCommonID("Property", "Address.Street3Name", ComparisonOperator.Equals, searchAddress.StreetName));
            whereStreet3OperativeCollection.Add(new IDOperativeByCommonID("Property", "Address.Street3Type", ComparisonOperator.Equals, searchAddress.StreetType));
            whereStreetsOperativeCollection.Add(new IDOpNestCollection(whereStreet3OperativeCollection, Concatinator.And, Concatinator.Or));
            // The street groups are ANDed with the other criteria, which narrow every street.
            whereOperativeCollection.Add(new IDOpNestCollection(whereStreetsOperativeCollection, Concatinator.And, Concatinator.And));


            result += GetSearchResults(out data, selectOperativeCollection, whereOperativeCollection);

            return result;
        }

        /// <summary>
        /// Figure out search parameters based on Field values
        /// </summary>
        /// <param name="oSelect">the select collection</param>
        /// <param name="oWhere">the where collection</param>
        /// <param name="oOrder">the order collection</param>
        /// <param name="bKeysOnly">set this to true if we just want primary keys only</param>
        public override Result GetSearchParams(DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
        {
            Result result = Result.Success;

            // Every filter on a linked parcel or property is added only when its control holds a
            // value, so empty fields do not narrow the search.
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


            IAddress address = null;
            IComponent addrComponent = CompList.GetByID(MakeID());
            address = (IAddress)FindAddressProperty(addrComponent);
            if (address == null) address = (IAddress)NewComponent("Welririx.Property.Address");


            // Drops everything up to the first dot and then everything from the last dot. For
            // example, "A.Prop.Addr.X" gives "Prop.Addr". The moniker must hold at least two dots,
            // or Substring throws.
            String strMonikerTail = m_strMoniker.Substring(m_strMoniker.IndexOf(".")+1);
            String strFamily = strMonikerTail.Substring(0,strMonikerTail.LastIndexOf("."));

            // IsCurrent and Version are selected along with the address fields whenever a select
            // collection is given.
            if (oSelect != null)
            {
                oSelect.Add(new IDOperativeByCommonID(strFamily,	m_strQualNamePrefix + ".IsCurrent"));
                oSelect.Add(new IDOperativeByCommonID(strFamily, m_strQualNamePrefix + ".Version"));
            }

            result = address.GetSearchParams(strFamily,m_strQualNamePrefix,oSelect,oWhere,oOrder,bKeysOnly,false);


            return result;
        }

        /// <summary>
        /// Get the search parameters given the consumer's field values
        /// </summary>
        /// <param name="id">IDictionaryEnumerator</param>
        /// <param name="strFamily">the family name, relative to this address applet instance</param>
        /// <param name="strPrefix">the prefix of the consumer's control field</param>
        /// <param name="oSelect">the collection of search fields for the select</param>
        /// <param name="oWhere">the collection of where field expressions</param>
        /// <param name="oOrder">the collection of order field expressions</param>
        /// <param name="bKeysOnly">whether to get only the key fields</param>
        public override Result GetSearchParams(IDictionaryEnumerator id, String strFamily, String strPrefix, DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, Boolean bKeysOnly)
        {
            Result result = Result.Success;

            // A blank address component is built from the consumer's field values and then
            // produces the search expressions itself.
            INZAddress address = (INZAddress)base.NewComponent("Welririx.Property.Address");
            

            while( id.MoveNext() )
            {
                String strID = id.Key.ToString();
                // Keys are matched by suffix, so any prefix is accepted. Null or empty values are
                // skipped and leave that address field unset.
                if( strID.EndsWith("StreetFlat") && id.Value != null && (id.Value).ToString().Length > 0)
                {
                    address.Flat = (String) id.Value;
                }
                if( strID.EndsWith("StreetebHouseNum") && id.Value != null && ( id.Value ).ToString().Length > 0 )
                {
                    address.HouseNumber = (String) id.Value;
                }
                if( strID.EndsWith("StreetebStName") && id.Value != null && ( id.Value ).ToString().Length > 0 )
                {
                    address.StreetName = (String) id.Value;
                }
                if (strID.EndsWith("StreetebSuffix") && id.Value != null && (id.Value).ToString().Length > 0)
                {
                    address.StreetType.Code = (String)id.Value;
                }
                if (strID.EndsWith("StreetebCity") && id.Value != null && (id.Value).ToString().Length > 0)
                {
                    address.Suburb = (String)id.Value;
                }
                if (strID.EndsWith("StreetebState") && id.Value != null && (id.Value).ToString().Length > 0)
                {
                    address.State = (String)id.Value;
                }
                if (strID.EndsWith("StreetebPC") && id.Value != null && (id.Value).ToString().Length > 0)
                {
                    address.PostalCode = (String)id.Value;
                }
            }
            result = address.GetSearchParams(strFamily,strPrefix,oSelect,oWhere,oOrder,bKeysOnly,false);
           

            return result;
        }

        #region Internal

        private void ConfigureSearchField(String ascxControlName, String bindCommonId, String newControlName)
        {
            // The control is looked up first by its panel ID and then by its new ID, so a control
            // that was renamed on an earlier request is still found.
            EditBox editBox = (EditBox)FindControl(ascxControlName);
            if(editBox == null)
                editBox = (EditBox)FindControl(newControlName);

            if (editBox != null && m_isSearchManual == true)
            {
                // rename field to newControlName
                editBox.ID = newControlName;
            }
        }

        /// <summary>
        /// Adds a LIKE filter on a property linked to the address.
        /// </summary>
        private void AddLinkedPropertyWhere(DBOperativeCollection oWhere, String controlID, String propertyName)
        {
            String value = (String)GetControlValueContaining(controlID);
            if (value != null && value != String.Empty)
            {
                // "?" is replaced with "_", the single-character LIKE wildcard.
                value = value.ToString().Replace("?","_");
                oWhere.Add(new IDOperativeByCommonID("Property", "Address.PropertyAddressLinks.PropertyKey." + propertyName, ComparisonOperator.Like, value));
            }
        }

        /// <summary>
        /// Adds a LIKE filter on a parcel linked to the address, for example
        /// "Address.AddressParcelLinks.Parcel.Lot".
        /// </summary>
        private void AddLinkedParcelWhere(DBOperativeCollection oWhere, String controlID, String propertyName)
        {
            String value = (String)GetControlValueContaining(controlID);
            if (value != null && value != String.Empty)
            {
                value = value.ToString().Replace("?", "_");
                oWhere.Add(new IDOperativeByCommonID("Property", "Address.AddressParcelLinks.Parcel." + propertyName, ComparisonOperator.Like, value));
            }
        }

        #endregion
    }
}
