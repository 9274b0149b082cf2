using System.Web;
using System.Web.UI;

using Welririx.Core;
using Welririx.Core.Config;
using Welririx.Core.Cache;
using Welririx.Core.Business;
using Welririx.Core.Metadata;
using Welririx.Core.Data;
using Welririx.Core.Presentation;
using Welririx.Core.Influence;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web;

using Welririx.Core.Localization.AddressLocaleWorkhorse;

namespace Welririx.Property
{
  /// <summary>
  /// 
  /// This applet is used whenever you perform a search for a
  /// street in JapanAddress
  /// 
  /// </summary>

  public class AddrJPValidApplet : AddressBaseValidApplet
  {
    #region PageUrl
    protected override string PageUrl { get { return PagePath + "/AddressValid.aspx"; } }
    #endregion PageUrl

    /// <summary>
    /// Kept in session state between the modal open and the page load.
    /// </summary>
    private bool m_bNeedStreet;	// flag for whether user has search street name

    #region enums
    /// <summary>
    /// Error codes which may be returned in the lResultCode of a Result object
    /// </summary>
    public enum AppletErrorCode
    {
      ///<summary> Caused by unable to locate control</summary>
      CANNOTOpenSelectForm = 1, 
      ///<summary> Address Dup Checking</summary>
      DUPFound
    }
    #endregion

    #region SetDefaultValues
    /// <summary>
    /// 	Establishes the components this applet will use 
    /// </summary>
    /// <returns></returns>
    protected override Result	SetDefaultValues ()
    {
      Result		oResult = base.SetDefaultValues();

      if (oResult.IsSuccess)
      {
        // The component is registered under the ID "Address", which InitialLoad and InitView look
        // up.
        CompList.Add ("Welririx.Property.Address", "Address");
      }
      return (oResult);
    }
    #endregion

    #region State
    /// <summary>
    /// 	Retrieve State Settings 
    /// </summary>
    /// <returns></returns>
    protected override Result RetrieveStateSettings ()
    {
      Result res = base.RetrieveStateSettings ();
      if (res.IsSuccess)
      {
        // The unboxing cast assumes SaveStateSettings stored this value earlier.
        m_bNeedStreet = (bool) GetStateValue ("m_bNeedStreet");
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
      SaveStateValue ("m_bNeedStreet", m_bNeedStreet);
    }

    /// <summary>
    /// 	Clean Up State Settings 
    /// </summary>
    protected override void CleanUpStateSettings ()
    {
      base.CleanUpStateSettings ();
      ClearStateValue ("m_bNeedStreet");
    }
    #endregion

    #region InitialLoad
    /// <summary>
    /// 	Initial Load 
    /// </summary>
    /// <returns></returns>
    protected override Result InitialLoad()
    {
      Result res = Result.Success;

      res += base.InitialLoad ();
      IAddress com = (IAddress) CompList.GetByID ("Address");
      // The key is reset to 0 so the search grid treats this as a new address rather than a stored
      // record.
      com.AddressKey = 0;
      string msg;
      com.AsString (out msg);

      SubProcessBox spb = (SubProcessBox) this.FindControl ("SubProcessBox1");
      // FindControl may return null if SubProcessBox1 is missing from the page, and this line then
      // throws.
      spb.Inner = msg;
      if (m_bNeedStreet)
      {
        spb.Title = "Add a new Address ";
      }

      Grid grd = (Grid) FindControl ("Grid1");
      res += LoadSearchGrid (com, grd);
      return res;
    }
    #endregion
		
    /// <summary>
    /// 	Open Modal Window causes the browser to open a New Address grid in a modal window 
    /// </summary>
    /// <param name="paramAddr"></param>
    /// <param name="bNeedStreet1"></param>
    /// <param name="bNeedStreet2"></param>
    /// <param name="bNeedStreet3"></param>
    /// <returns></returns>
    public Result InitView (IJPAddress paramAddr, bool bNeedStreet1, bool bNeedStreet2, bool bNeedStreet3)
    {
      // The second and third flags are ignored; only the first sets m_bNeedStreet.
      return InitView (paramAddr, bNeedStreet1);
    }

    /// <summary>
    /// 	Open Modal Window causes the browser to open a New Address grid in a modal window 
    /// </summary>
    /// <param name="paramAddr"></param>
    /// <param name="bNeedStreet"></param>
    /// <returns></returns>
    public Result InitView (IJPAddress paramAddr, bool bNeedStreet)
    {
      Result res = Result.Success;
      IsClean = true;
      m_bNeedStreet = bNeedStreet;

      if (res.IsSuccess)
      {
        IAddress com = (IAddress) CompList.GetByID ("Address");
        // The component holds its own copy of the passed address, so later edits to paramAddr do
        // not reach the grid.
        com.CopyFrom (paramAddr);
      }
      // The modal window is 790 by 461 pixels.
      res = OpenModalWindow (PageUrl, 790, 461, "Select Address");
      return res;
    }
  }
}
