/*
 * Runs the lien information viewer: it creates an empty lien component, opens the viewer page with
 * a lien key saved in state, loads that lien on the first page load, and sets which resolution
 * fields are enabled and required. The key travels through the state value "LienKey": InitView
 * writes it, InitialLoad reads it and CleanUpStateSettings clears it. After loading, and after
 * each successful next or previous move, SetResolutionEditing queues control attribute commands on
 * the page. Saving calls Update on the lien held in the component list.
 */
using System;

using Welririx.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Common;
using Welririx.Property;
using Welririx.Common.Controls;
using Welririx.Resources;


namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddressLienInfoViewerApplet.
	/// </summary>
	public class AddressLienInfoViewerApplet : InfoViewerApplet
	{
		#region Constants

		/// <summary>
		/// The page name is joined to PagePath to form PageUrl, and the lien component is stored in
		/// the component list under the AddressLien ID.
		/// </summary>
		private const string m_PAGE = "AddressLienInfoViewer.aspx";
		private const string m_LIEN = "AddressLien";
		private const string m_LIENMoniker = "Welririx.Property.AddressLien";

		/// <summary>
		/// Window size passed to OpenWindow as width 685 and height 834, in that order.
		/// </summary>
		private const int m_HEIGHT = 834;
		private const int m_WIDTH  = 685;

		#endregion

		#region Constructor
		public AddressLienInfoViewerApplet(){}
		#endregion

		#region Result Codes
		/// <summary>
		/// Codes placed in Result objects this applet creates; NULLComponent marks a missing lien
		/// and UNABLETOREADResourceFile a failed string lookup.
		/// </summary>
		public struct ResultCodesApplet
		{
			public const long FAILEDOperation = 0;
			public const long NULLComponent = 1;
			public const long NOTFOUNDControl = 2;
			public const long FAILEDLoad = 3;
			public const long UNABLETOREADResourceFile = 4;
		}
		#endregion

		#region Private Variables


		private const string m_EditBoxResolution = "ebResolution";
		private const string m_EditBoxResolvedBy = "ebResolvedBy";
		private const string m_EditBoxResolveDate = "ebResolveDate";
		private const string m_ButtonSave = "btnSave";
		private const string m_STATE_LienKey = "LienKey";

		#endregion

		#region Properties
		protected override string PageUrl
		{
			get
			{
				return PagePath + "/" + m_PAGE;
			}
		}
		#endregion

		#region protected override Result SetDefaultValues()
		protected override Result SetDefaultValues()
		{
			Result res = Result.Success;
			res += base.SetDefaultValues();
			
			// create the empty component
			IAddressLien lien = this.NewComponent(m_LIENMoniker, CurrentUser) as IAddressLien;
			
			if (lien != null)
				CompList.Add(lien, m_LIEN);

            return res;
		}
		#endregion

		#region protected override void CleanUpStateSettings()
		protected override void CleanUpStateSettings()
		{
			ClearStateValue(m_STATE_LienKey);
			base.CleanUpStateSettings();
		}
		#endregion
		
		#region public Result InitView(object p_objLienKey)
		/// <summary>
		/// Saves the zoom column under LastZoomColumn even when the main InitView fails.
		/// </summary>
		public Result InitView(object p_objLienKey, string zoomColumn)
		{
			Result res = InitView(p_objLienKey); 
			this.SaveStateValue("LastZoomColumn", zoomColumn);
			return res;
		}

		public override Result InitView(object p_objLienKey)
		{
			Result res = Result.Success;

			// initialize the base first
			res += InitInfoViewer(p_objLienKey, m_LIEN);

			// finally open the window
			if (res.IsSuccess)
			{
				// The key is saved only after InitInfoViewer succeeds, and before the window
				// opens, so InitialLoad can read it.
				SaveStateValue(m_STATE_LienKey, p_objLienKey); 
				res += OpenWindow(PageUrl, m_WIDTH, m_HEIGHT); 
			}

			return res;
		}
		#endregion

		#region protected override Result InitialLoad()
		protected override Result InitialLoad()
		{
			Result res = Result.Success;

			res += base.InitialLoad();
			if(res.IsSuccess == true)
			{

				IAddressLien addrLien = this.CompList.GetByID(m_LIEN) as IAddressLien;
				if (addrLien != null)
				{
					// The state value is turned into text and then cast to int, so a stored int 42
					// or string "42" both give key 42.
					int iLienKey = Converter.CastToInt(GetStateValue(m_STATE_LienKey).ToString());
					addrLien.LienKey = iLienKey;
					res += addrLien.LoadByKey();
					if(res.IsSuccess)
					{
						res += SetResolutionEditing();
					}
				}
				else
				{
					res += new Result(this, ResultCodesApplet.NULLComponent, 
						"NULL Lien object found in InitialLoad().");
				}
			}

			return res; 
		}
		#endregion

		#region private Result SetResolutionEditing()
		private Result SetResolutionEditing()
		{
			Result res = Result.Success;

			IAddressLien addrLien = this.CompList.GetByID(m_LIEN) as IAddressLien;
			// Codes are trimmed, so a code of "  " counts as blank. For example, a blank code with
			// ResolvedBy "E1" and a set date takes the third branch.
			String sResolution = addrLien.Resolution.Code.Trim();
			bool isResolveUpdated = false;
			String sResolvedBy = addrLien.ResolvedBy.EmployeeID.Trim();
			DateTime dtResolvedDate = addrLien.ResolvedDateTime;
			// The lien counts as resolved once it has both a non-blank ResolvedBy employee ID and
			// a date other than DateTime.MinValue.
			if(sResolvedBy != "" && dtResolvedDate != DateTime.MinValue)
			{
				isResolveUpdated = true;
			}

			/* NO RESOLUTION */
			if(sResolution == "" &&  !isResolveUpdated )
			{
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolution, "enabled", false));
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolvedBy, "enabled", false));
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolveDate, "enabled", false));

				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolution, "Required", false));
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolvedBy, "Required", false));
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolveDate, "Required", false));
			}
			else if(sResolution != "" &&  isResolveUpdated)
			{
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolution, "enabled", true));
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolvedBy, "enabled", true));
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolveDate, "enabled", true));

				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolution, "Required", true));
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolvedBy, "Required", true));
				res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolveDate, "Required", true));
			}
			else if(sResolution == "")
			{
				if(isResolveUpdated)
				{
					res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolution, "enabled", true));
					res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolvedBy, "enabled", true));
					res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolveDate, "enabled", true));
					res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolution, "Required", false));

					res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolvedBy, "Required", true));
					res += Page.AddCommand(new CmdSetControlAttribute(m_EditBoxResolveDate, "Required", true));
				}
			}
			return res;
		}
		#endregion

		#region public Result InfoNextButtonClicked(object p_oLienKey)

		// Move to Next object and get state.
		public override Result InfoNextButtonClicked(object p_oLienKey, bool p_bWindowClosed)	
		{
			Result res = Result.Success;

			// The base viewer does the navigation. The resolution rules are reapplied only if it
			// succeeds, so the fields match the newly shown lien.
			res += base.InfoNextButtonClicked(p_oLienKey, p_bWindowClosed);
			if (res.IsSuccess == true)
			{			
				res += SetResolutionEditing();
			}	

			return res;		
		
		}
		#endregion


		#region public Result InfoPreviousButtonClicked(object p_oLienKey)
		// Move to Previous object and get state.
		public override Result InfoPreviousButtonClicked(object p_oLienKey, bool p_bWindowClosed)	
		{
			Result res = Result.Success;

			res += base.InfoPreviousButtonClicked(p_oLienKey, p_bWindowClosed);
			if (res.IsSuccess == true)
			{			
				res += SetResolutionEditing();
			}	
			return res;		
		
		}
		#endregion




		#region public Result OnClickSaveResolution()

		/// <summary>
		/// Action to take after the Save is pressed for save resolution.
		/// Calls the Update rule method of the Lien Component.
		/// </summary>
		/// <returns>
		/// Result object
		/// </returns>
		public Result OnClickSaveResolution()
		{
			Result res = Result.Success;

			IAddressLien aLien = this.CompList.GetByID(m_LIEN) as IAddressLien;
			if (aLien != null)
			{
				// Saves whatever values the lien component holds and returns the Update result
				// unchanged.
				res += aLien.Update();
			}
			else
			{
				res += new Result(this, ResultCodesApplet.NULLComponent, 
					"NULL Lien object found in InitialLoad().");
			}

			return res; 
		}
		#endregion

		#region private Result DisplayMessage(string p_sMessageID)

		private Result DisplayMessage(string p_sMessageID)
		{

			Result res = Result.Success;

			string text = NullDefault.StringDefault;
			// Looks up the localized text by message ID and shows it in a message box titled
			// Manage Lien; a failed lookup adds an UNABLETOREADResourceFile result instead.
			res += ServerApplication.Strings.LoadLocalString(ref text, this,
				p_sMessageID);
			if(res.IsSuccess)
			{
				string sTitle = "Manage Lien";
				res += Welririx.UI.Web.VisualApplet.OpenMessageBox(sTitle, text, this.Page);
			}
			else
			{
				res += new Result(this, ResultCodesApplet.UNABLETOREADResourceFile, 
					"Unable to read resource file in DisplayMessage().");
			}

			return res;

		}

		#endregion

		#region private Result EnableDisableNavigationButton(string strBtnName, bool bDisable)

		private Result EnableDisableNavigationButton(string strBtnName, bool bDisable)
		{
			Result res = Result.Success;

			// Queues a command on the page that sets the named navigation button's disabled state
			// to bDisable.
			res += Page.AddCommand(new CmdSetInternalButtonDisabled(strBtnName, bDisable));

			return res;
		}

		#endregion
	}
}
