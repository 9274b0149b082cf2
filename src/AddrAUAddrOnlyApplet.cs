// ------------------------------------------
// APPLET: Address Only Applet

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
	/// Summary description for AddrOnly.
	/// </summary>
	public class AddrAUAddrOnlyApplet : ContainedVisualApplet
	{
		/// <summary>
		/// True when the bound key was an int, not an address object; the close callbacks then give
		/// PrimaryKey the key number instead of the Address component. Kept in state between
		/// requests.
		/// </summary>
		private bool m_bBindWasInt;

		protected override string PageUrl
		{
			get { return this.PagePath + "/AddrAUAddrOnly.ascx"; }
		}

		protected override Result SetDefaultValues()
		{
			Result res = base.SetDefaultValues();
			if (res.IsSuccess) {
				// Registers the component under the ID "Address", which every other method here
				// fetches with CompList.GetByID.
				CompList.Add("Welririx.Property.Address", "Address");
			}
			return res;
		}

		protected override Result RetrieveStateSettings()
		{
			Result temp = base.RetrieveStateSettings();
			if (temp.IsSuccess)
			{
				this.m_bBindWasInt = (bool)GetStateValue("m_bBindWasInt");
			}
			return temp;
		}

		protected override void SaveStateSettings(bool final) 
		{
			base.SaveStateSettings(final);
			SaveStateValue("m_bBindWasInt", this.m_bBindWasInt);
		}

		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings();
			ClearStateValue("m_bBindWasInt");
		}

		public override Result InitViewEx(object key, UserControlContainer ucc)
		{
			Result res = Result.Success;
			res = base.InitViewEx(key, ucc);
			if (key != null) 
			{
				if (key is Int32 )
				{
					// If we are bound to an Int. Set a variable so we know this and set the
					// key on the business component.
					m_bBindWasInt = true;
					// For speed we can tell if this is not "0" or "-1"
					if ((int)key > 1 ) { res += LoadAddress( (int) key ); }
				} else {
					// It is not an int so get the key another way.
					int intAddrKey = 0;
					// A non-int key must be an IAddress; any other type makes the cast throw,
					// giving a fatal BANNEDType result and no load.
					try 
					{
						intAddrKey = ((IAddress) key).AddressKey;
					}
					catch (Exception e) 
					{
						res = new Result(AddressAppletErrorCode.BANNEDType, ResultSeverity.Fatal , "Address control is bound to an unknown type" + e.Message );
					}

					// Keys of 1 or less mean no stored address; only 2 and above are loaded.
					if ( res.IsSuccess && intAddrKey > 1 ) {  res = LoadAddress(intAddrKey); }
				}
			}

			return res;
		}

		#region methods
		public enum AppletErrorCode
		{
			CANNOTOpenSelectForm = 1,
			DUPFound = 2
		}

		/// <summary>
		/// A street-named address with no stored key (below 2) is set to Street type and sent to
		/// the AddressValidApplet child, with OnSearchClose as callback; a successful open is
		/// returned as a warning. An address that already has a key just becomes PrimaryKey.
		/// </summary>
		public override Result OnValidate()
		{
			Result res = Result.Success;
			IUSAddress Address = (IUSAddress)CompList.GetByID("Address");

			base.OnValidate();

			if(Address != null)
			{
				if (Address.StreetName.Length > 0 && Address.AddressKey < 2)
				{
					Address.Type = AddressType.Street;

					//Need to search from here
					object[] keys = new object[] { Address, Address.StreetName.Length > 0 };
					res = CallChildApplet("Welririx.Property.AddressValidApplet", new EventDelegate(OnSearchClose), keys);
					if (res.IsSuccess)
					{
						res = new Result(this, 1, ResultSeverity.Warning, "Address opening search/add validation");
					}
				}
				else
				{
					//Setting the PrimaryKey also sets dirty bit to true.
					PrimaryKey = Address.AddressKey;
				}
			}
			return res;
		}
		
		/// <summary>
		/// Callback from the validation child: an int first key is loaded and set as PrimaryKey, as
		/// the int or as the component per m_bBindWasInt; non-empty keys then tell the parent to
		/// continue.
		/// </summary>
		public Result OnSearchClose(params object[] keys)  
		{
				Result res = Result.Success;
				if (keys.Length > 0)
				{
					IAddress addrComp = (IAddress) CompList.GetByID("Address");
					if (keys[0] is int) {
						if (m_bBindWasInt) {
							addrComp.AddressKey = (int) keys[0];
							res = addrComp.LoadByKey();
							PrimaryKey = (int) keys[0];
						} else {
							addrComp.AddressKey = (int) keys[0];
							res = addrComp.LoadByKey();
							PrimaryKey = addrComp ;
						}
					}
				CallParentDelegate("Continue");
			}
			return res;
		}
		
		/// <summary>
		/// Expects a GridState as the first key; its selected key goes through int.Parse, so
		/// non-numeric text throws, and keys of 2 or more are loaded and set as PrimaryKey the same
		/// way as OnSearchClose. Anything else returns success unchanged.
		/// </summary>
		public Result OnAddrPopupClose(params object[] keys)  
		{
			Result res = Result.Success;
			object o;
			if(keys != null && keys.Length > 0)
				o = keys[0];
			else
				o = null;

			if (o is GridState)
			{
				string sKey = (string)((GridState)o).SelectedKey;
				if (sKey != null && sKey.Length > 0)
				{
					int intAddressKey = int.Parse(sKey);
					if(intAddressKey > 1)
					{
						res = LoadAddress(intAddressKey);
						PrimaryKey = m_bBindWasInt ? (object)intAddressKey : CompList.GetByID("Address");
					}
				}
			}
			return res;
		}
		#endregion methods

		#region Private methods	
		/// <summary>
		/// Sets the key on the shared Address component and returns the result of loading it.
		/// </summary>
		private Result LoadAddress(int intAddrKey) 
		{
			Result res = Result.Success;
			
			IAddress addr = (IUSAddress)CompList.GetByID("Address");
			addr.AddressKey = intAddrKey;
			res = addr.LoadByKey();
			
			return res;
		}
		#endregion
	}
}
