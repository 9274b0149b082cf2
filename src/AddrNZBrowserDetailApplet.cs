/*
 * Detail applet for AddrNZBrowserDetailPanel.ascx, built on AddrBrowserDetailAppletBase.
 * InitializeAddress reads the address type from a typed address component. It then passes
 * whichever optional controls the page has to SetCommonStreetBlockAppearance, together with the
 * localized house-number text and tip. ShowBlockORStreetNumber simply reruns that setup. Field
 * visibility and control loading use the base class's default helpers.
 */
namespace Welririx.Property
{

	using System;
	using Welririx.Core;
	using Welririx.Core.Security;
	using Welririx.Core.Authentication;
	using Welririx.Core.Business;
	using Welririx.UI.Web;
	using Welririx.UI.Web.Controls;
	using Welririx.UI.Web.Events;

	public class AddrNZBrowserDetailApplet : AddrBrowserDetailAppletBase
	{
		protected override string PageUrl
		{
			get{return base.PagePath + "/AddrNZBrowserDetailPanel.ascx";}
		}

		protected override void InitializeAddress()
		{
			object objValue, objControl;
			INZAddress addr = (INZAddress)CompList.GetByID(CMPNT_ADDRESS);
			EditBox eb_StNum2 = null;
			EditBox eb_FlatNo = null;
			EditBox eb_StNumHi2 = null;
			EditBox eb_Comp2 = null;
			Label lblTo = null;
			// When the component is not an ITypedAddress, TypeOfAddress keeps its previous value
			// and no control is adjusted.
			if (addr is ITypedAddress) 
			{
				this.TypeOfAddress = ((ITypedAddress) addr).Type;
				// A control that is missing from the page stays null and is passed to
				// SetCommonStreetBlockAppearance as null.
				if(this.PageHasControl(CTRL_EB_STNUM2, true, out objValue, out objControl))
					eb_StNum2 = (EditBox) objControl;

				if(this.PageHasControl(CTRL_EB_FLATNO, true, out objValue, out objControl))
					eb_FlatNo = (EditBox) objControl;

                if (this.PageHasControl(CTRL_EB_STNUMHI2, true, out objValue, out objControl))
                    eb_StNumHi2 = (EditBox)objControl;

                if (this.PageHasControl(CTRL_EB_COMPDIR2, true, out objValue, out objControl))
                    eb_Comp2 = (EditBox)objControl;

                if (this.PageHasControl(CTRL_LBL_TO, true, out objValue, out objControl))
                    lblTo = (Label)objControl;

                SetCommonStreetBlockAppearance(this.TypeOfAddress, eb_StNum2, LoadLocalString("HouseNumber"), LoadLocalString("HouseNumberTip"), eb_StNumHi2, eb_FlatNo, eb_Comp2, lblTo, null);
			}
		}     
		 

		protected override void ShowBlockORStreetNumber()
		{
			InitializeAddress();
		}
    
		protected override void SetAddressFieldVisibility()
		{
			SetDefaultAddressFieldVisibility(this.TypeOfAddress);
		}

		protected override void LoadAddressControls()
		{
			LoadCommonAddressControls();
		}
	}
}
