// ------------------------------------------
// APPLET: Address Browser and Detail Panel Applet

using System;
using System.Web.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.Core;
using Welririx.UI.Web.Services;
using Welririx.UI.Web.Controls;
using Welririx.Core.Metadata;
using Welririx.Core.Business;

namespace Welririx.Property
{
	/// <summary>
	/// This applet implements the browser and detail panel view for an address.
	/// </summary>
	public class AddrAUBrowserDetailApplet : AddrBrowserDetailAppletBase
	{
		protected override string PageUrl
		{
			get { return this.PagePath + "/AddrAUBrowserDetailPanel.ascx"; }
		}

		/// <summary>
		/// Initializes the address controls on the page
		/// </summary>
		protected override void InitializeAddress() 
		{
		   // Both are out targets reused by every PageHasControl call below; only c, the control,
		   // is used.
		   object o = null;
		   object c = null;
		   
		   IAUAddress Address = (IAUAddress)CompList.GetByID(CMPNT_ADDRESS); 

		   // Addresses that are not ITypedAddress leave TypeOfAddress and the number controls
		   // unchanged.
		   if (Address is ITypedAddress)
		   {
				TypeOfAddress = ((ITypedAddress)Address).Type;

				// A control missing from the page gives null, which is passed on as is.
				EditBox _StreetNumber2 = ( PageHasControl(CTRL_EB_STNUM2, true, out o, out c) ) ? (EditBox) c : null ;
				EditBox _StreetNumberTo = ( PageHasControl(CTRL_EB_STTO, true, out o, out c) ) ? (EditBox) c : null ;
				EditBox _Flat = (PageHasControl(CTRL_EB_FLATNO, true, out o, out c) ) ? (EditBox) c : null ;
				EditBox _CompassDirection2 = (PageHasControl(CTRL_EB_COMPDIR2, true, out o, out c) ) ? (EditBox) c : null ;
				Label _Slash = (PageHasControl(CTRL_LBL_SLASH, true, out o, out c) ) ? (Label) c : null ;

				// The house number label and tip come from local strings. The eighth argument is
				// always null for this layout.
				SetCommonStreetBlockAppearance(TypeOfAddress, _StreetNumber2 , LoadLocalString("HouseNumber"), LoadLocalString("HouseNumberTip"), _StreetNumberTo,  _Flat, _CompassDirection2, null, _Slash);
				
           }
		}

		/// <summary>
		/// Sets which block/building street number fields should be shown and translates any defined field labels.
		/// </summary>
		protected override void ShowBlockORStreetNumber()
		{
			// AU implementation uses generic address initialization
			InitializeAddress();
		}

		/// <summary>
		/// Sets which address fields should be shown or not
		/// </summary>
		protected override void SetAddressFieldVisibility()
		{
			// Generic implementation 
			SetDefaultAddressFieldVisibility(this.TypeOfAddress);
		}

		protected override void LoadAddressControls()
		{
			// Loading relies entirely on the shared base routine.
			LoadCommonAddressControls();
		}
	}
}
