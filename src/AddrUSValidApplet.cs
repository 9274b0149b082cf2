/*
 * Applet that shows a US address selection form in a modal window and keeps three street flags in
 * its state store. InitView stores the flags, copies the caller's address into the component that
 * SetDefaultValues registers as "Address", and opens AddressValid.aspx. InitialLoad then writes
 * that address as text into SubProcessBox1 and loads Grid1 through LoadSearchGrid.
 * SaveStateSettings, RetrieveStateSettings and CleanUpStateSettings carry the flags and must all
 * use the same three keys.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Collections;
using Welririx.Core.Localization;
using Welririx.Core.Types;
using Welririx.Property;
using Welririx.Property.AddressWeb;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	public class AddrUSValidApplet : AddressBaseValidApplet
	{
		/// <summary>
		/// Numbering starts at 1, so no member equals 0, the default value of the enum type.
		/// </summary>
		public enum AppletErrorCode
		{
			CANNOTOpenSelectForm = 1, 
			DUPFound = 2
		}


		override protected string PageUrl
		{
			get
			{return PagePath + @"/AddressValid.aspx";}
		}


		private bool m_bNeedStreet1;
		private bool m_bNeedStreet2;
		private bool m_bNeedStreet3;

					
		//==================================================
		// the serviceinterface DLL list to use
		//==================================================		
		override protected Result SetDefaultValues()
		{
			Result result=base.SetDefaultValues();
			
			if (result.IsSuccess)
			{
				// The ID "Address" is the key that InitialLoad and InitView use to fetch this
				// component through GetByID.
				CompList.Add("Welririx.Property.Address", "Address");
			}

			return result;
		}


		protected override Result RetrieveStateSettings()
		{
			Result result = base.RetrieveStateSettings ();

			if ( result.IsSuccess )
			{
				// The (Boolean) unboxing throws if a key was never stored, so these reads rely on
				// SaveStateSettings having saved all three flags.
				m_bNeedStreet1   = (Boolean) GetStateValue( "m_bNeedStreet1" );
				m_bNeedStreet2   = (Boolean) GetStateValue( "m_bNeedStreet2" );
				m_bNeedStreet3   = (Boolean) GetStateValue( "m_bNeedStreet3" );
			}
			return result;
		}


		protected override void SaveStateSettings(bool final)
		{
			base.SaveStateSettings (final);

			SaveStateValue( "m_bNeedStreet1",  m_bNeedStreet1 );
			SaveStateValue( "m_bNeedStreet2",  m_bNeedStreet2 );
			SaveStateValue( "m_bNeedStreet3",  m_bNeedStreet3 );
		}


		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings ();
			ClearStateValue( "m_bNeedStreet1" );
			ClearStateValue( "m_bNeedStreet2" );
			ClearStateValue( "m_bNeedStreet3" );
		}


		//==================================================
		// Search record and init layout
		//==================================================		
		override protected Result InitialLoad()
		{
			Result result = Result.Success;

			// Results are combined with +=, and the steps below run even if the base load failed.
			result += base.InitialLoad();

			// get the street sub address
			IUSAddress addr = (IUSAddress) CompList.GetByID("Address");
			addr.AddressKey = 0;
			
			string sAddress;
			addr.AsString(out sAddress);

			SubProcessBox spb = (SubProcessBox) FindControl("SubProcessBox1");
			spb.Inner =sAddress;
			
			// If any one flag is set, the box title is replaced; if none is set, the title from
			// the markup stays.
			if (m_bNeedStreet1 || m_bNeedStreet2 || m_bNeedStreet3)
				spb.Title ="Add a new Address and Street Name";


			Grid searchGrid = (Grid) FindControl("Grid1");
			result += LoadSearchGrid(addr, searchGrid);

			return result;
		}


		public Result InitView(IUSAddress paramAddr,
			bool bNeedStreet1, bool bNeedStreet2, bool bNeedStreet3)
		{
			Result res = Result.Success;
			this.IsClean = true;
			
			m_bNeedStreet1 = bNeedStreet1;
			m_bNeedStreet2 = bNeedStreet2;
			m_bNeedStreet3 = bNeedStreet3;
			
			if (res.IsSuccess)
			{
				IUSAddress addr = (IUSAddress) CompList.GetByID("Address");
				addr.CopyFrom(paramAddr);
			}

			// res takes the value of OpenModalWindow alone, and that value is what InitView
			// returns.
			res = OpenModalWindow(PageUrl, 790,461, "Select Address");

			return res;
		}

	}
}
