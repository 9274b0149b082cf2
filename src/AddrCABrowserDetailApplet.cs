/*
 * Sets up the AddrCABrowserDetailPanel.ascx detail panel for an address that carries a type.
 * InitializeAddress reads the type from the address component, looks up three edit boxes on the
 * page and passes them with localized number labels to SetCommonStreetBlockAppearance. The other
 * overrides hand off to base helpers.
 */
using System;
using System.Web;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Secure;
using Welririx.Search;

namespace Welririx.Property
{
public class AddrCABrowserDetailApplet : AddrBrowserDetailAppletBase
{
	#region Override from ContainedVisualApplet

	protected override string PageUrl
	{
		get { return PagePath + "/AddrCABrowserDetailPanel.ascx"; }
	}

	protected override void InitializeAddress()
	{
		object	objEntity	= null;
		object	objControl	= null;

		ICAAddress objAddress;
		objAddress = (ICAAddress) CompList.GetByID(CMPNT_ADDRESS);
		
		// If the component is not an ITypedAddress, TypeOfAddress and the boxes are left
		// unchanged.
		if (objAddress is ITypedAddress)
		{
			TypeOfAddress = ((ITypedAddress) objAddress).Type;
			
			EditBox ebStNum = null;
			// A box not found on the page stays null and is passed on as null.
			if (PageHasControl(CTRL_EB_STNUM, true, out objEntity, out objControl))
			{
				ebStNum = (EditBox) objControl;
			}
			EditBox ebStNumHigh = null;
			if (PageHasControl(CTRL_EB_STNUMHI, true, out objEntity, out objControl))
			{
				ebStNumHigh = (EditBox) objControl;
			}
			EditBox ebPostDir = null;
			if (PageHasControl(CTRL_EB_COMPDIR, true, out objEntity, out objControl))
			{
				ebPostDir = (EditBox) objControl;
			}
			SetCommonStreetBlockAppearance(TypeOfAddress, ebStNum, LoadLocalString("StreetNumber"), LoadLocalString("StreetNumberTip"), ebStNumHigh, null, ebPostDir, null, null);
		}
	}

	override protected void ShowBlockORStreetNumber()
	{
		// Redoes the whole type-based setup.
		InitializeAddress();
	}

	override protected void SetAddressFieldVisibility()
	{
		// Uses TypeOfAddress as InitializeAddress last set it.
		SetDefaultAddressFieldVisibility(TypeOfAddress);
	}

	protected override void LoadAddressControls()
	{
		LoadCommonAddressControls();
	}
	#endregion

}
}
