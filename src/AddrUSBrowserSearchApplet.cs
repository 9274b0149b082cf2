using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Data.Schema;
using Welririx.Core.Data.Sql;
using Welririx.Core.Users;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;


namespace Welririx.Property
{
	/// <summary>
	///		Summary description for AddrUSBrowserSearchApplet.
	/// </summary>
	public class AddrUSBrowserSearchApplet : AddressBaseBrowserSearchApplet
	{
		/// <summary>
		/// If the component has a parent in its relationship, 
		/// then we need to append the parent to the MasterViewXCCIDs
		/// </summary>		
		protected override string QualifiedNamePrefix
		{
			get
			{
				return m_strQualNamePrefix;
			}
		}


		/// <summary>
		/// Return the name of the page (formerly, ascx) to be have the View swapped to. 
		/// ContextOnly Applets will be called, but not be the current applet, so they use
		/// this method to point to their filename, and display as if they were the current applet. 
		/// The base class Applet's PageUrl will return the name of the current applet's ascx.
		/// </summary>
		/// <returns></returns>
		protected override string PageUrl
		{
			get
			{
        // The panel path is built from the base page path, so moving the .ascx out of that folder
        // breaks the view swap.
        return base.PagePath + "/AddrUSBrowserSearchPanel.ascx";
			}
		}

		protected override string CustomPopupPage
		{
			get
			{
				return "/AddrUSPopupOnly.ascx";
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
				return "/AddrUSSearchPanel.ascx";
			}

		}


		/// <summary>
		/// Looks up the search box by its SearchEdit_ name first and falls back to the plain name.
		/// In manual search mode it renames the box to the plain name so the key suffixes tested in
		/// GetSearchParams(IDictionaryEnumerator...) match. bindCommonId is never read here.
		/// </summary>
		private void ConfigureSearchField(string ascxControlName, string bindCommonId, string newControlName)
		{
			EditBox edit = (EditBox)FindControl(ascxControlName);

			// Used for tabs other than Attributes...
			if (edit == null)
			{
				edit = (EditBox)FindControl(newControlName);
			}			

			if (edit != null)
			{
				// A renamed box keeps its new ID, so on later calls the first lookup fails and the
				// fallback lookup finds it.
				if (m_isSearchManual)
				{
					edit.ID = newControlName;
				}
			}

		}


		protected override Result InitialLoad()
		{
			Result iResult = Result.Success;
			if (m_isSearchManual)
			{
				ConfigureSearchField("SearchEdit_ebStNum", ".StreetNumber", "ebStNum");
				ConfigureSearchField("SearchEdit_ebPreDir", ".PreDirection.Code", "ebPreDir");
				ConfigureSearchField("SearchEdit_ebStName", ".StreetName", "ebStName");
				ConfigureSearchField("SearchEdit_ebSuffix", ".Suffix.Code", "ebSuffix");
				ConfigureSearchField("SearchEdit_ebPostDir", ".PostDirection.Code", "ebPostDir");
				ConfigureSearchField("SearchEdit_ebStSub", ".StreetSubDesignation", "ebStSub");
				// The City box is renamed to ebStCity rather than ebCity, because the dictionary
				// overload of GetSearchParams matches keys that end in "ebStCity".
				ConfigureSearchField("SearchEdit_ebCity", ".City", "ebStCity");
				ConfigureSearchField("SearchEdit_ebState", ".State", "ebState");
				ConfigureSearchField("SearchEdit_ebZip", ".ZIP", "ebZip");			
			}
			return iResult;
		}


		protected override Result RetrieveStateSettings()
		{
			// The moniker, name prefix and manual-search flag are only read back when the base
			// state loads successfully; otherwise they keep their current values.
			Result iStat = base.RetrieveStateSettings();
			if (iStat.IsSuccess)
			{
				m_strMoniker = (string)this.GetStateValue("m_strMoniker");
				m_strQualNamePrefix = (string)this.GetStateValue("m_strQualNamePrefix");				
				// The unboxing cast throws if no value was saved under this key, so
				// SaveStateSettings must have run earlier.
				m_isSearchManual = (bool)this.GetStateValue("m_isSearchManual");
			}

			return iStat;
		}

		protected override void SaveStateSettings(bool final)
		{
			// The keys saved here must match the ones read in RetrieveStateSettings and cleared in
			// CleanUpStateSettings.
			base.SaveStateSettings(final);
			this.SaveStateValue("m_strMoniker", m_strMoniker);					
			this.SaveStateValue("m_strQualNamePrefix", m_strQualNamePrefix);					
			this.SaveStateValue("m_isSearchManual", m_isSearchManual);					
		}

		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings ();
			this.ClearStateValue("m_strMoniker");
			this.ClearStateValue("m_strQualNamePrefix");			
			this.ClearStateValue("m_isSearchManual");			
		}

		//Try to build Bindings and do the search
		/// <summary>
		/// Method is called to do the Search.  Will call GetSearchParams and use those parameters to build a table
		/// </summary>
		/// <returns>Returns a Result Code with the success or failure of the Search</returns>
		public override Result DoSearch(out DataSetPager data)
		{
			Result rc = Result.Success;	
		
			DBOperativeCollection selectOps  = new DBOperativeCollection();
			DBOperativeCollection whereOps = new DBOperativeCollection();
			DBOperativeCollection whereOpsStreet2 = new DBOperativeCollection();
			DBOperativeCollection whereOpsStreet3 = new DBOperativeCollection();
			DBOperativeCollection whereOpsStreet1 = new DBOperativeCollection();
			DBOperativeCollection whereOpsStreets = new DBOperativeCollection();
			IUSAddress addrComp = null;


			IComponent component = CompList.GetByID ( MakeID ( ) );
			// A component without an address gets a blank one, which asks for nothing.
			addrComp = (IUSAddress)FindAddressProperty(component);
			if (addrComp == null) addrComp = (IUSAddress)NewComponent("Welririx.Property.Address");
			
			// A failure of GetSearchParams is kept by the sum with GetSearchResults. Street 1 is
			// left out of its criteria: it is matched below in one group with streets 2 and 3.
			string strPreDir = addrComp.PreDirection.Code, strName = addrComp.StreetName, strSuffix = addrComp.Suffix.Code, strPostDir = addrComp.PostDirection.Code;
			addrComp.PreDirection.Code = addrComp.Suffix.Code = addrComp.PostDirection.Code = " ";
			addrComp.StreetName = "";
			rc = GetSearchParams(selectOps,whereOps,null,false);
			addrComp.PreDirection.Code = strPreDir;
			addrComp.StreetName = strName;
			addrComp.Suffix.Code = strSuffix;
			addrComp.PostDirection.Code = strPostDir;
			whereOpsStreet1.Add(new IDOperativeByCommonID("Property", "Address.PreDirection", ComparisonOperator.Like, addrComp.PreDirection));
			whereOpsStreet1.Add(new IDOperativeByCommonID("Property", "Address.StreetName", ComparisonOperator.Like, strName.Trim()));
			whereOpsStreet1.Add(new IDOperativeByCommonID("Property", "Address.Suffix", ComparisonOperator.Like, addrComp.Suffix));
			whereOpsStreet1.Add(new IDOperativeByCommonID("Property", "Address.PostDirection", ComparisonOperator.Like, addrComp.PostDirection));
			whereOpsStreets.Add(new IDOpNestCollection(whereOpsStreet1, Concatinator.Begin, Concatinator.OR ) );

			// The same pre-direction, name, suffix and post-direction values are also matched
			// against street 2 and street 3, so an address is also found by its second or third
			// street, as in intersection addresses, within the other criteria.
			whereOpsStreet2.Add(new IDOperativeByCommonID("Property", "Address.Street2PreDirection", ComparisonOperator.Like, addrComp.PreDirection));				
			whereOpsStreet2.Add(new IDOperativeByCommonID("Property", "Address.Street2Name", ComparisonOperator.Like, addrComp.StreetName));				
			whereOpsStreet2.Add(new IDOperativeByCommonID("Property", "Address.Street2Suffix", ComparisonOperator.Like, addrComp.Suffix));				
			whereOpsStreet2.Add(new IDOperativeByCommonID("Property", "Address.Street2PostDirection", ComparisonOperator.Like, addrComp.PostDirection));				

			// Each street group is added as a nested collection with Begin and OR, so its four
			// conditions stay grouped together; the three groups are ORed with each other and
			// ANDed with the other criteria.
			whereOpsStreets.Add(new IDOpNestCollection(whereOpsStreet2, Concatinator.Begin, Concatinator.OR ) );

			whereOpsStreet3.Add(new IDOperativeByCommonID("Property", "Address.Street3PreDirection", ComparisonOperator.Like, addrComp.PreDirection));				
			whereOpsStreet3.Add(new IDOperativeByCommonID("Property", "Address.Street3Name", ComparisonOperator.Like, addrComp.StreetName));				
			whereOpsStreet3.Add(new IDOperativeByCommonID("Property", "Address.Street3Suffix", ComparisonOperator.Like, addrComp.Suffix));				
			whereOpsStreet3.Add(new IDOperativeByCommonID("Property", "Address.Street3PostDirection", ComparisonOperator.Like, addrComp.PostDirection));				

			whereOpsStreets.Add(new IDOpNestCollection(whereOpsStreet3, Concatinator.Begin, Concatinator.OR ) );
			whereOps.Add(new IDOpNestCollection(whereOpsStreets, Concatinator.Begin, Concatinator.And ) );

			rc += GetSearchResults(out data, selectOps, whereOps );		

			return rc;
		}

		/// <summary> 
		/// Addresses do not use the querybuilder on the browser panel searches.
		/// </summary>
		public override Result GetSearchParams(DBOperativeCollection oSelect, DBOperativeCollection oWhere, 
												DBOperativeCollection oOrder, bool bKeysOnly)
		{
			Result rc = Result.Success;


			// Linked parcel search handling
			AddLinkedParcelWhere(oWhere, "ebLinkedParcelID", "ParcelID");
			// A linked-parcel condition is added only for a field that has a value, so empty
			// fields do not narrow the search.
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

			// Linked property search handling
			AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyID", "PropertyID");
			AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyName", "PropertyName");
			AddLinkedPropertyWhere(oWhere, "ebLinkedPropertyType", "PropertyType.Code");


			IUSAddress addrComp = null;
			IComponent component = CompList.GetByID ( MakeID ( ) );
			addrComp = (IUSAddress)FindAddressProperty(component);
			if (addrComp == null) addrComp = (IUSAddress)NewComponent("Welririx.Property.Address");
			// Drops everything up to and including the first dot, then the last segment. For
			// example, "A.Prop.Addr" gives "Prop.Addr" and then the family "Prop". The moniker
			// needs at least two dots, otherwise LastIndexOf returns -1 and Substring throws.
			string strMonikerTail = m_strMoniker.Substring(m_strMoniker.IndexOf(".") + 1);
			string strParentFamily =  strMonikerTail.Substring(0, strMonikerTail.LastIndexOf("."));

			if (oSelect != null)
			{
				// IsCurrent and Version are added to the selected columns only when a select list
				// is passed; a where-only call passes null.
				oSelect.Add(new IDOperativeByCommonID(strParentFamily, m_strQualNamePrefix + ".IsCurrent"));
				oSelect.Add(new IDOperativeByCommonID(strParentFamily, m_strQualNamePrefix + ".Version"));
			}
			rc = addrComp.GetSearchParams(strParentFamily, m_strQualNamePrefix, oSelect, oWhere, oOrder, bKeysOnly, false);
			return rc;		
		}

		/// <summary>
		/// Adds a 'containing' search criteria if a search field has a value.
		/// </summary>
		/// <param name="oWhere">DBOperativeCollection to add the search criteria to.</param>
		/// <param name="controlID">The applet id of the search field.</param>
		/// <param name="propertyName">The name of the property in the database this field corresponds to.</param>
		private void AddLinkedPropertyWhere(DBOperativeCollection oWhere, string controlID, string propertyName)
		{
			string controlValue = (string)GetControlValueContaining(controlID);

			// Null and empty values add no condition.
			if (controlValue != null && controlValue != string.Empty)
			{
				// "?" becomes "_", the single-character wildcard in SQL LIKE, so users can type
				// "?" as a wildcard.
				controlValue = controlValue.ToString().Replace("?","_");
				oWhere.Add(new IDOperativeByCommonID("Property", "Address.PropertyAddressLinks.PropertyKey." + propertyName, ComparisonOperator.Like, controlValue));
			}
		}

		/// <summary>
		/// Adds a 'containing' search criteria if a search field has a value.
		/// </summary>
		/// <param name="oWhere">DBOperativeCollection to add the search criteria to.</param>
		/// <param name="controlID">The applet id of the search field.</param>
		/// <param name="propertyName">The name of the property in the database this field corresponds to.</param>
		private void AddLinkedParcelWhere(DBOperativeCollection oWhere, string controlID, string propertyName)
		{
			string controlValue = (string)GetControlValueContaining(controlID);

			if (controlValue != null && controlValue != string.Empty)
			{
				// "?" is turned into the SQL LIKE single-character wildcard "_", the same as for
				// linked properties.
				controlValue = controlValue.ToString().Replace("?","_");
				oWhere.Add(new IDOperativeByCommonID("Property", "Address.AddressParcelLinks.Parcel." + propertyName, ComparisonOperator.Like, controlValue));
			}
		}

		/// <summary>
		/// Copies the search-box values from the dictionary into a new, unsaved Address so that the
		/// Address component can build the operatives. Keys are matched by suffix, so the decorated
		/// control names still match.
		/// </summary>
		public override Result GetSearchParams(System.Collections.IDictionaryEnumerator id, string strFamily, string strPrefix,
												DBOperativeCollection oSelect, DBOperativeCollection oWhere, 
												DBOperativeCollection oOrder, bool bKeysOnly)
		{
			Result rc = Result.Success;						

			// Create a new Address
			IUSAddress component = (IUSAddress)NewComponent("Welririx.Property.Address");

			// Assign the search values
			while(id.MoveNext())
			{			
				string key = id.Key.ToString();

				// Empty values are skipped so that they leave the component default in place
				// instead of searching for an empty string.
				if (key.EndsWith("ebStNum") && id.Value != null && id.Value.ToString().Length > 0)
				{				
					component.StreetNumber = (string) id.Value;
				}		
				if (key.EndsWith("ebPreDir") && id.Value != null && id.Value.ToString().Length > 0)
				{
					component.PreDirection.Code = (string)id.Value;
				}
				if (key.EndsWith("ebStName") && id.Value != null && id.Value.ToString().Length > 0)
				{
					component.StreetName = (string) id.Value;
				}
				if (key.EndsWith("ebSuffix") && id.Value != null && id.Value.ToString().Length > 0)
				{
					component.Suffix.Code = (string) id.Value;
				}				
				if (key.EndsWith("ebPostDir") && id.Value != null && id.Value.ToString().Length > 0)
				{
					component.PostDirection.Code = (string)id.Value;
				}
				if (key.EndsWith("ebStSub") && id.Value != null && id.Value.ToString().Length > 0)
				{
					component.StreetSubDesignation = (string) id.Value;
				}
				// The key tested is ebStCity, the name ConfigureSearchField gives the City box.
				if (key.EndsWith("ebStCity") && id.Value != null && id.Value.ToString().Length > 0)
				{
					component.City = (string) id.Value;
				}
				if (key.EndsWith("ebState") && id.Value != null && id.Value.ToString().Length > 0)
				{
					component.State = (string) id.Value;
				}
				if (key.EndsWith("ebZip") && id.Value != null && id.Value.ToString().Length > 0)
				{
					component.ZIP = (string) id.Value;
				}
			}	

			rc = component.GetSearchParams(strFamily, strPrefix, oSelect, oWhere, oOrder, bKeysOnly, false);

			return rc;		
		}
		
		/// <summary>
		/// Both overloads open the same AddressCustomPopup child applet; the second one also passes
		/// operatives to filter the popup.
		/// </summary>
		protected Result OpenCustomSearchPopup(EventDelegate @event, bool modal, bool initialSearch, string ctrl)
		{
			return CallChildApplet("Welririx.Property.AddressCustomPopup", @event, modal, initialSearch, ctrl);
		}

		protected Result OpenCustomSearchPopup(EventDelegate @event, bool modal, bool initialSearch, string ctrl, DBOperativeCollection ops)
		{			
			return CallChildApplet("Welririx.Property.AddressCustomPopup", @event, modal, initialSearch, ctrl, ops);
		}
	}
}
