using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Security;
using Welririx.Core.Data;
using Welririx.Core.Data.Sql;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.Core.Mapping;
using Welririx.Core.Localization.AddressLocaleWorkhorse;


namespace Welririx.Property 
{
	/// <summary>
	/// Summary description for AddrUSCreateApplet.
	/// </summary>
	public class AddrUSCreateApplet : AddressBaseCreateApplet
	{
		#region Internal Constants
		public enum AppletErrorCode
		{		
			/// <summary>
			/// Codes start at 1, so none of them equals 0.
			/// </summary>
			CANNOTOpenSelectForm = 1,
			DUPFound,
			INVALIDStreetName													
		}

		#endregion
		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public AddrUSCreateApplet()
		{}

		#endregion


		#region VariableOverrides

		/// <summary>
		/// Pop up only
		/// </summary>
		public override string AddressPopupOnlyPage	
		{
			get 
			{
				return "/AddrUSPopupOnly.ascx";
			}
		}

		/// <summary>
		/// Control to display the address on the street panel
		/// </summary>
		public override string AddressPanelStreetPage	
		{
			get 
			{
				return "/AddrUSPanelStreet.ascx";
			}
		}

		/// <summary>
		/// Control to display the address on the Panel Intersection
		/// </summary>
		public override string AddressPanelIntersectionPage	
		{
			get 
			{
				return "/AddrUSPanelIsect.ascx";
			}
		}

		/// <summary>
		/// Control to display the address on the Block
		/// </summary>
		public override string AddressPanelBlockPage	
		{
			get 
			{
				return "/AddrUSPanelBlock.ascx";
			}
		}

		/// <summary>
		/// Control to display the address on the Range
		/// </summary>
		public override string AddressPanelRangePage	
		{
			get 
			{
				return "/AddrUSPanelRange.ascx";
			}
		}

		#endregion



		//Adds on to the address buttons on startup
		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			//if m_nCurSwap is negative1 then there are no valid tabs display
			if(m_nCurSwap == -1)
			{
				result = Rule_AddrPanelDropdown();
				//need to hide the Data Miner Button on startup
				if(result.IsSuccess)
					RemoveDataminerButtonWhenNoTabsVisible();
			}
			PutPageContextOntoTabPanes();
			FixLabelOnConfirmPage();

			// Any failure from the dropdown rule is kept with the preload and base results.
			result += PreLoadInfoTab();
			result += base.InitialLoad ();
			return result;

		}


		public override Result Rule_AddrPanelDropdown(params object[] keys)
		{
			Result result = Result.Success;
			string addressPageToLoad;
			ConvertAddrTypeToPage ( out addressPageToLoad );
			if (addressPageToLoad != null && addressPageToLoad.Length > 0)		
				result = SwapView("uccAddressFields", PagePath + addressPageToLoad);

			// On create the location box and every tab's info button are hidden and disabled.
			// FindControl returns null for controls not on the current view, so each lookup is
			// checked for null.
			EditBox ebAddrLoc = (EditBox) FindControl("ebAddressLocation");
			if (ebAddrLoc != null)
			{
				ebAddrLoc.Visible = false;
				ebAddrLoc.Enabled = false;
			}


			Welririx.UI.Web.Controls.Button butInfo = (Welririx.UI.Web.Controls.Button) FindControl("StreetbutAddrInfo");
			if (butInfo != null)
			{
				butInfo.Visible = false;
				butInfo.Enabled = false;
			}

			butInfo = (Welririx.UI.Web.Controls.Button) FindControl("BlockbutAddrInfo");
			if (butInfo != null)
			{
				butInfo.Visible = false;
				butInfo.Enabled = false;
			}

			butInfo = (Welririx.UI.Web.Controls.Button) FindControl("RangebutAddrInfo");
			if (butInfo != null)
			{
				butInfo.Visible = false;
				butInfo.Enabled = false;
			}

			butInfo = (Welririx.UI.Web.Controls.Button) FindControl("IsectbutAddrInfo");
			if (butInfo != null)
			{
				butInfo.Visible = false;
				butInfo.Enabled = false;
			}

			butInfo = (Welririx.UI.Web.Controls.Button) FindControl("btnAddrInfo");
			if (butInfo != null)
			{
				butInfo.Visible = false;
				butInfo.Enabled = false;
			}

			return result;
		}


		//Deletes the address/parcel link whose parcel was removed from the grid
		public Result AddrDeleteParcelLinkRule()
		{
			Result result = Result.Success;
			object obj = GetControlValue(VContext.SourceID);
			if (obj is GridState)
			{
				// Only the first deleted key is used; any other rows deleted in the same postback
				// are not handled here.
				ArrayList deletedKey = ((GridState)obj).DeletedKeys;
				if (deletedKey.Count > 0)
				{
					IAddress addr = (IAddress) CompList.GetByID("Address");
					
					for (int i = 0; i < addr.AddressParcelLinks.Count; i++)
					{
						// Matches the parcel by ParcelID as a string. The loop keeps going after a
						// removal, and looks at the link that moves into slot i next.
						if (((IParcel)addr.AddressParcelLinks[i].Parcel).ParcelID.Equals(  (String) deletedKey[0]))
						{
								//This is supposed to delete the link from the database if the link comp is persistent.
							CurrentUser.GetProvider().BeginTransaction();
							try
							{
								// Delete failures come back in the Result or as an exception; both
								// are folded into the result so that the finally block can choose
								// between commit and rollback.
								result += ((ILinkComponentBase) addr.AddressParcelLinks[i]).Delete();

							}
							catch (Exception e)
							{
								result += new Result( 1219031L, ResultSeverity.Error, "Failed to delete Address/parcel Link " + e.Message);
							}
							finally
							{
								if (result.IsSuccess)
								{
									// The link is removed from the in-memory list only after a
									// successful delete, so the list and the database stay in
									// step.
									addr.AddressParcelLinks.RemoveAt (i);	 
									i--;
									// COMMIT TRANSACTION								
									result = CurrentUser.GetProvider().Commit();
								}
								else
									result = CurrentUser.GetProvider().Rollback();
							}
						}

					}
				}
			}

			return result;

		}

	}

}
