using System;

using Welririx.Core;
using Welririx.Core.Cache;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Core.Config;
using Welririx.Core.Data;
using Welririx.Core.Localization;
using Welririx.Core.Metadata;
using Welririx.Core.Presentation;
using Welririx.Core.Collections;
using Welririx.Core.Influence;
using Welririx.Core.Localization.AddressLocaleWorkhorse;

namespace Welririx.Property
{
	/// <summary>
	/// Japan Address Applet -- class which renders address controls in the manner appropriate for Japan.
	/// </summary>
  public class AddrJPCreateApplet : AddressBaseCreateApplet
	{
		#region member variables
		#endregion

    public AddrJPCreateApplet()
    {
    }

		#region PageUrl
    public override string AddressPopupOnlyPage { get { return ("/AddrJPPopupOnly.ascx"); } }

    public override string AddressPanelStreetPage { get { return ("/AddrJPPanelStreet.ascx"); } }
    /// <summary>
    /// JP addresses have street panels only; asking for intersection, block or range pages always
    /// throws NotSupportedException.
    /// </summary>
    public override string AddressPanelIntersectionPage { get { throw (new NotSupportedException ("JP addresses do not support address of type intersection")); } }

    public override string AddressPanelBlockPage { get { throw (new NotSupportedException ("JP addresses do not support address of type block")); } }

    public override string AddressPanelRangePage { get { throw (new NotSupportedException ("JP addresses do not support address of type range")); } }
    #endregion PageUrl		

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

    #region initialload
    protected override Result InitialLoad()
    {
      Result res = Result.Success;

      // The panel dropdown is applied only when no view swap is active, which -1 indicates.
      if (m_nCurSwap == -1)
      {
        res = this.Rule_AddrPanelDropdown();
        if (res.IsSuccess)
        {
          RemoveDataminerButtonWhenNoTabsVisible();          
        }
      }
      this.PutPageContextOntoTabPanes();
      this.FixLabelOnConfirmPage();
      // The dropdown result is kept with the info tab and base load results.
      res += this.PreLoadInfoTab();

      res += base.InitialLoad();

      return res;
    }
    #endregion InitialLoad

    #region Rules
    public override Result Rule_AddrPanelDropdown(params object[] keys)
    {
		  Result		oResult = Result.Success;
      string swapPage;
		  ConvertAddrTypeToPage(out swapPage);
		 
      // An empty page name leaves the current view in place.
      if (swapPage != null && swapPage.Length > 0)
      {
        oResult = this.SwapView("uccAddressFields", this.PagePath + swapPage);
      }
      return (oResult);
    }
    #endregion Rules

  }
}
