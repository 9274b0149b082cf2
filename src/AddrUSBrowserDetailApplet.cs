/*
 * Shows the detail panel for US addresses in the address browser. InitializeAddress reads the
 * address type from the component and finds the street number, high street number and compass
 * direction boxes. It then passes them with localized label and tip text to the base class's
 * appearance setup. The other overrides hand off to base helpers, and field visibility uses the
 * type that InitializeAddress stored.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Data;
using Welririx.Core.Localization;
using Welririx.Core.Security;
using Welririx.Core.Metadata;
using Welririx.Util;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.DBForms;

using System;
using System.Web;

namespace Welririx.Property
{
  /// <summary>
  /// This applet is used whenever you perform a search for a
  /// street in addresses
  /// </summary>
  public class AddrUSBrowserDetailApplet : AddrBrowserDetailAppletBase
  {
    #region PageUrl
    /// <summary>
    /// The detail panel path is built from PagePath.
    /// </summary>
    protected override string PageUrl { get { return PagePath + "/AddrUSBrowserDetailPanel.ascx"; } }
    #endregion PageUrl

    #region Address Loading
    protected override void InitializeAddress ()
    {
      Object objValue = null;
      Object objControl = null;
      IUSAddress com = (IUSAddress) CompList.GetByID (CMPNT_ADDRESS);
      EditBox StreetNumber= null;
      EditBox StreetNumberHi= null;
      EditBox CompassDirection = null;
      // Only a component implementing ITypedAddress is handled. Otherwise TypeOfAddress keeps its
      // earlier value and no appearance is set.
      if (com is ITypedAddress)
      {
        TypeOfAddress = ((ITypedAddress) com).Type;
        // PageHasControl hands the control back through an out parameter. A missing box stays null
        // and is passed as null to SetCommonStreetBlockAppearance.
        if (PageHasControl (CTRL_EB_STNUM, true, out objValue, out objControl))
        { StreetNumber = (EditBox)objControl; }

        if (PageHasControl (CTRL_EB_STNUMHI, true, out objValue, out objControl))
        { StreetNumberHi = (EditBox)objControl; }

        if (PageHasControl (CTRL_EB_COMPDIR, true, out objValue, out objControl))
        { CompassDirection = (EditBox)objControl; }
        
        SetCommonStreetBlockAppearance (TypeOfAddress, StreetNumber, 
          LoadLocalString("StreetNumber", new string[0]), 
          LoadLocalString("StreetNumberTip", new string[0]), 
          StreetNumberHi, null, 
          CompassDirection, null, null);
      }
    }

    protected override void ShowBlockORStreetNumber ()
    {
      // Runs the whole address setup again, which refreshes TypeOfAddress and repeats the control
      // lookups.
      InitializeAddress ();
    }

    protected override void SetAddressFieldVisibility ()
    {
      // Uses the TypeOfAddress that InitializeAddress last stored, so it depends on that method
      // having run first.
      SetDefaultAddressFieldVisibility (TypeOfAddress);
    }

    /// <summary>
    /// 	Load address controls 
    /// </summary>
    protected override void LoadAddressControls ()
    {
      // Loading is left entirely to the base class's common address control loader.
      LoadCommonAddressControls ();
    }
    #endregion
  }
}
