/*
 * Binds the Japan address search boxes to address fields under a qualified-name prefix and turns
 * them into query operatives for a search. RetrieveStateSettings restores the moniker, the prefix
 * and the manual-search flag. InitialLoad then uses them to bind each box, and DoSearch builds
 * select and where lists through the four-parameter GetSearchParams before fetching results. The
 * seven-parameter GetSearchParams reads name/value pairs from an enumerator and matches names by
 * suffix. It copies non-empty values into a new Japan address, which then adds its own
 * restrictions.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Core.Presentation;
using Welririx.Core.Metadata;
using Welririx.Core.Security;
using Welririx.Core.Config;
using Welririx.Core.Localization;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;


using System.Web.UI;
using System;
using System.Collections;

namespace Welririx.Property
{
  /// <summary>
  /// Browser search applet for Japan addresses.
  /// </summary>
  public class AddrJPBrowserSearchApplet : AddressBaseBrowserSearchApplet
  {
    #region QualifiedNamePrefix
    /// <summary>
    /// Returns the prefix restored from state, so it is null or empty until RetrieveStateSettings
    /// has run or a value has been stored.
    /// </summary>
    protected override string QualifiedNamePrefix { get { return m_strQualNamePrefix; } }
    #endregion

    #region PageUrl

    /// <summary>
    /// The panel path is joined to PagePath, while CustomPopupPage below returns a bare relative
    /// name with no PagePath in front.
    /// </summary>
    protected override string PageUrl { get { return PagePath + "/AddrJPBrowserSearchPanel.ascx"; } }


    protected override string CustomPopupPage { get { return ("/AddrJPPopupOnly.ascx"); } }
    #endregion

    #region InitialLoad
    /// <summary>
    /// 	Initial Load 
    /// </summary>
    /// <returns></returns>
    protected override Result InitialLoad()
    {
      Result res= Result.Success;

      // With a null or empty prefix nothing is bound and the method still returns Success.
      if (m_strQualNamePrefix != null && m_strQualNamePrefix.Length > 0)
      {
        EditBox eb;
        
        // FindControl returns null when the panel lacks a box, so each block skips missing
        // controls. With prefix "Owner.Addr" this box binds to "Owner.Addr.State.Code".
        eb = (EditBox) this.FindControl("SearchEdit_PrefixNameId");
        if(eb != null)
        {
          eb.Bind = m_strQualNamePrefix + ".State.Code";
          eb.Moniker =m_strMoniker;
          // Manual search renames the box to an "eb" ID. The seven-parameter GetSearchParams
          // matches keys by suffix, so "SearchEdit_PrefixNameId" and "ebPrefixNameId" both end in
          // "PrefixNameId" and still reach the same field.
          if (m_isSearchManual)
            eb.ID = "ebPrefixNameId";
        }
        eb = (EditBox) this.FindControl("SearchEdit_CityName");
        if(eb != null)
        {
          eb.Bind = m_strQualNamePrefix + ".CityName";
          eb.Moniker =m_strMoniker;
          if (m_isSearchManual)
            eb.ID = "ebCityName";
        }
        eb = (EditBox) this.FindControl("SearchEdit_SuburbArea");
        if(eb != null)
        {
          eb.Bind = m_strQualNamePrefix + ".SubArea";
          eb.Moniker =m_strMoniker;
          if (m_isSearchManual)
            eb.ID = "ebSuburbArea";
        }
        eb = (EditBox) this.FindControl("SearchEdit_BuildingID");
        if(eb != null)
        {
          eb.Bind = m_strQualNamePrefix + ".SubArea_Building_Block";
          eb.Moniker =m_strMoniker;
          if (m_isSearchManual)
            eb.ID = "ebBuildingID";
        }
        eb = (EditBox) this.FindControl("SearchEdit_PostalSymbol");
        if(eb != null)
        {
          eb.Bind = m_strQualNamePrefix + ".PostalCode";
          eb.Moniker =m_strMoniker;
          if (m_isSearchManual)
            eb.ID = "ebPostalSymbol";
        }
        eb = (EditBox) this.FindControl("SearchEdit_NameId");
        if(eb != null)
        {
          eb.Bind = m_strQualNamePrefix + ".LastNameFirstNameTitle";
          eb.Moniker =m_strMoniker;
          if (m_isSearchManual)
            eb.ID = "ebNameId";
        }
      }

      return res;
    }
    #endregion InitialLoad

    #region State
    /// <summary>
    /// 	Retrieve State Settings 
    /// </summary>
    /// <returns></returns>
    protected override Result RetrieveStateSettings()
    {
      Result res = base.RetrieveStateSettings ();
      if (res.IsSuccess)
      {
        // These keys must match the ones written in SaveStateSettings and cleared in
        // CleanUpStateSettings. The values are read only when the base retrieval succeeded.
        m_strMoniker = (string) GetStateValue ("m_strMoniker");
        m_strQualNamePrefix = (string) GetStateValue ("m_strQualNamePrefix");
        m_isSearchManual = (bool) GetStateValue ("m_isSearchManual");
      }
      return res;
    }

    /// <summary>
    /// 	Save State Settings 
    /// </summary>
    /// <param name="final"></param>
    protected override void SaveStateSettings (bool final)
    {
      base.SaveStateSettings (final);
      // Saved after the base state so the fields survive to the next request, where
      // RetrieveStateSettings reads them back.
      SaveStateValue ("m_strMoniker", m_strMoniker);
      SaveStateValue ("m_strQualNamePrefix", m_strQualNamePrefix);
      SaveStateValue ("m_isSearchManual", m_isSearchManual);
    }

    /// <summary>
    /// 	Clean Up State Settings 
    /// </summary>
    protected override void CleanUpStateSettings ()
    {
      base.CleanUpStateSettings ();
      // Clears the same three keys that SaveStateSettings writes.
      ClearStateValue ("m_strMoniker");
      ClearStateValue ("m_strQualNamePrefix");
      ClearStateValue ("m_isSearchManual");
    }
    #endregion State

    #region DoSearch

    #region DoSearch
    /// <summary>
    /// 	Special search, just a placeholder applet (for quicksearch)
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public override Result DoSearch(out DataSetPager data)
    {
      Result	res;
      DBOperativeCollection	oSelect = new DBOperativeCollection ();
      DBOperativeCollection	oWhere	= new DBOperativeCollection ();		 
      // This Success is replaced by the GetSearchParams result below.
      res = Result.Success;
      IComponent					containingComp = CompList.GetByID(MakeID ());
  		
      IJPAddress com		= (IJPAddress) FindAddressProperty(containingComp);	

      // get the search params here
      res = GetSearchParams(oSelect, oWhere, null, false);
  		
      // do the search here; a failure of the search params is kept
      res += GetSearchResults(out data,oSelect,oWhere);

      return res;
    }
    #endregion
  
    #region GetSearchParams 4 params
    /// <summary>
    /// 	Build the search params  w/ 4 params 
    /// </summary>
    /// <param name="oSelect"></param>
    /// <param name="oWhere"></param>
    /// <param name="oOrder"></param>
    /// <param name="bKeysOnly"></param>
    /// <returns></returns>
    public override Result GetSearchParams(DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
    {
      Result res = Result.Success;
      IAddress address = null;
      IComponent containingComp = CompList.GetByID (MakeID ());
      address = (IAddress) FindAddressProperty (containingComp);
      // When the containing component has no address property, a new address component supplies
      // the search parameters instead.
      if (address == null) address = (IAddress) NewComponent ("Welririx.Property.Address");

      // Get specific portion
      string specificFamily = this.m_strMoniker.Substring (this.m_strMoniker.IndexOf (".") + 1);
      // The moniker needs at least two dots. For "A.B.C", specificFamily is "B.C" and justFamily
      // is "B". With "A.B", specificFamily is "B", LastIndexOf returns -1 and Substring throws
      // ArgumentOutOfRangeException.
      string justFamily = specificFamily.Substring (0, specificFamily.LastIndexOf ("."));

      // Startup and view version.
      if (oSelect != null)
      {
        // IsCurrent and Version are added to the select list before the address adds its own
        // columns, and only when a select list was passed.
        oSelect.Add (new IDOperativeByCommonID (justFamily, this.m_strQualNamePrefix + ".IsCurrent"));
        oSelect.Add (new IDOperativeByCommonID (justFamily, this.m_strQualNamePrefix + ".Version"));
      }

      // Get Address Search Parameters.
      res = address.GetSearchParams (justFamily, this.m_strQualNamePrefix, oSelect, oWhere, oOrder, bKeysOnly, false);

      return res;
    }
    #endregion GetSearchParams

    #region GetSearchParams
    /// <summary>
    ///  Constructs query restrictions for search and open query.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="strFamily"></param>
    /// <param name="strPrefix"></param>
    /// <param name="oSelect"></param>
    /// <param name="oWhere"></param>
    /// <param name="oOrder"></param>
    /// <param name="bKeysOnly"></param>
    /// <returns></returns>
    public override Result GetSearchParams(System.Collections.IDictionaryEnumerator id, string strFamily, string strPrefix, DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
    {
      Result res = Result.Success;
      // A fresh address is built on each call, so only values from the enumerator shape the
      // restrictions.
      IJPAddress address = (IJPAddress) NewComponent("Welririx.Property.Address");
      while (id.MoveNext ())
      {
        // Every key is tested against every suffix with independent ifs rather than else-if. Null
        // or empty values leave the matching address field untouched.
        string compoundName = id.Key.ToString();

        if (compoundName.EndsWith ("PrefixNameId"))
        {
          if (id.Value != null && id.Value.ToString().Length > 0)
          {
            // The value is cast to string, so a non-string value with non-empty text throws
            // InvalidCastException here and in the blocks below.
            address.State.Code = (string) id.Value;
          }
        }

        if (compoundName.EndsWith ("CityName"))
        {
          if (id.Value != null && id.Value.ToString().Length > 0)
          {
            address.CityName = (string) id.Value;
          }      
        }

        if (compoundName.EndsWith ("SuburbArea"))
        {
          if (id.Value != null && id.Value.ToString().Length > 0)
          {
            address.SubArea = (string) id.Value;
          }
        }

        if (compoundName.EndsWith ("BuildingID"))
        {
          if (id.Value != null && id.Value.ToString().Length > 0)
          {
            address.SubArea_Building_Block = (string) id.Value;
          }  
        }

        if (compoundName.EndsWith ("PostalSymbol"))
        {
          if (id.Value != null && id.Value.ToString().Length > 0)
          {
            address.PostalCode = (string) id.Value;
          }  
        }

        // The leading underscore or "eb" (the manual search ID) keeps this from matching
        // "PrefixNameId", which also ends in "NameId".
        if (compoundName.EndsWith ("_NameId") || compoundName.EndsWith ("ebNameId"))
        {
          if (id.Value != null && id.Value.ToString ().Length > 0)
          {
            address.LastNameFirstNameTitle = (string) id.Value;
          }  
        }

        
      }
      
      // Get Address Search Parameters.
      res = address.GetSearchParams (strFamily, strPrefix, oSelect, oWhere, oOrder, bKeysOnly, false);

      // Returns the address's result and discards the Success set above.
      return res;
    }
    #endregion GetSearchParams

    #endregion DoSearch
  }
}
