/*
 * Edits one address held in the component registered as "Address". It loads the address from an
 * int or IAddress key and validates it. On validation, an address that has a street name but no
 * stored key (key below 2) is sent to AddressValidApplet, and the step is reported as not
 * complete. Any other address gives its key as PrimaryKey. m_bBindWasInt records whether the
 * control was bound to an int, and it decides whether the search and popup callbacks return an int
 * or the address component. The save, retrieve and clear state overrides carry that flag across
 * requests.
 */
namespace Welririx.Property 
{
	using System;
	using System.Web.UI;
	using Welririx.Common;
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.Core.Business;
	using Welririx.Core.UserConfig;
	using Welririx.Property;
	using Welririx.UI.Web;
	using Welririx.UI.Web.Events;
	using Welririx.UI.Web.Controls;
	using Welririx.Core.Security;
	using Welririx.Core.Collections;
    using Welririx.Core.Rules;
	
	public class AddrNZAddrOnlyApplet : ContainedVisualApplet
	{

		public enum AppletErrorCode : int
		{
			/// <summary>
			/// Unable to open address search window
			/// </summary>
			CANNOTOpenSelectForm = 1,
			/// <summary>
			/// DUPLICATE Address
			/// </summary>
			DUPFound = 2
		}

		/// <summary>
		/// Set to true only when InitViewEx gets an int key. The callbacks then return PrimaryKey
		/// as an int rather than as the address component.
		/// </summary>
		private bool m_bBindWasInt = false;

		protected override string PageUrl
		{
			get{return base.PagePath + "/AddrNZAddrOnly.ascx";}
		}

		protected override Result SetDefaultValues()
		{
			Result res = base.SetDefaultValues();
			if(res.IsSuccess) 
			{
				// Every other method finds the address component by this "Address" ID, so the two
				// must match.
				base.CompList.Add("Welririx.Property.Address", "Address");
			}
			return res;
		}

		protected override Result RetrieveStateSettings()
		{
			Result res = base.RetrieveStateSettings();
			if(res.IsSuccess)
			{
				// The cast relies on SaveStateSettings having stored the flag on an earlier
				// request.
				m_bBindWasInt = (bool)GetStateValue("m_bBindWasInt");

			}
			return res;
		}

		protected override void SaveStateSettings(bool final)
		{
			base.SaveStateSettings(final);
			SaveStateValue("m_bBindWasInt", m_bBindWasInt);
		}

		protected override void CleanUpStateSettings()
		{
			base.CleanUpStateSettings();
			ClearStateValue("m_bBindWasInt");
		}
		public override Result InitViewEx(object key, UserControlContainer ucc)
		{
			Result res = Result.Success;

			res = base.InitViewEx (key, ucc);

			// With a null key, nothing is loaded and the flag is left unchanged.
			if(key != null) 
			{
				if(key is int) 
				{
					m_bBindWasInt = true;
					
					// Key 1 sets the flag but loads nothing. Key 42 sets the flag and loads
					// address 42.
					if((int)key > 1) 
					{
						res += LoadAddress ((int)key);
					}
				} 
				else 
				{
					int addrkey = 0;
					try 
					{
						// Any key that is neither an int nor an IAddress makes this cast throw.
						// The catch turns that into a BANNEDType error result, which replaces the
						// base result.
						IAddress bind = (IAddress)key;
						addrkey = bind.AddressKey;
					} 
					catch(Exception ex) 
					{
						res = new Result(AddressAppletErrorCode.BANNEDType, ResultSeverity.Error, "Address control is bound to an unknown type" + ex.Message);
					}
					if(res.IsSuccess) 
					{
						if(addrkey > 1) 
						{
							res = LoadAddress(addrkey);
						}
					}
				}
			}

			return res;
		}


		public override Result OnValidate()
		{
			Result res = Result.Success;

			INZAddress addr = (INZAddress)CompList.GetByID("Address");

			base.OnValidate();

			if(addr != null) 
			{
				// Example: street name "Main" with key 0 opens validation. Key 57 sets PrimaryKey
				// to the int 57, whatever m_bBindWasInt holds.
				if(addr.StreetName.Length > 0 && addr.AddressKey < 2) 
				{
					// Open generic validation workflow
					addr.Type = AddressType.Street;

					string strAppletMoniker = "Welririx.Property.AddressValidApplet";
					EventDelegate eventDelegateMethod = new EventDelegate(OnSearchClose);

					// The last argument is always true here, because the test above already needs
					// a non-empty street name.
					res = CallChildApplet(strAppletMoniker, eventDelegateMethod, addr, addr.StreetName.Length > 0);
					if (res.IsSuccess) 
					{
						// On success the result becomes a NotComplete information result, so the
						// caller treats validation as pending until OnSearchClose calls the
						// parent's "Continue".
						res = new Result(this, MiscCodes.NotComplete, ResultSeverity.Information, "Address opening search/add validation");
					}
				} else 
				{
					PrimaryKey = addr.AddressKey;							//need the business key
				}
			} 
			return res;
		}


		/// <summary>
		/// Called back from the validation applet. When keys[0] is an int, the address is reloaded
		/// by that key, and PrimaryKey is set as an int or as the component to match the original
		/// binding. Empty keys do nothing, and "Continue" is not sent.
		/// </summary>
		public Result OnSearchClose(params object[] keys)
		{
			Result res = Result.Success;
			if(keys.Length > 0) 
			{
				IAddress addr = (IAddress)CompList.GetByID("Address");
				if(keys[0] is int) 
				{
					if(m_bBindWasInt) 
					{
						addr.AddressKey = (int)keys[0];
						res = addr.LoadByKey();
						PrimaryKey = (int)keys[0];
					} 
					else 
					{
						addr.AddressKey = (int)keys[0];
						res = addr.LoadByKey();
						PrimaryKey = addr;
					}
				}
				// "Continue" is sent whenever any key came back, even if the first key was not an
				// int or the load failed.
				CallParentDelegate("Continue");
			}
			return res;
		}

		public Result OnClickPopupAddress()
		{
			Result res = Result.Success;
			IAddress addr = (IAddress)CompList.GetByID("Address");

			DBOperativeCollection keys = new DBOperativeCollection();
			// A changed address fills in its values as search parameters. An unchanged or missing
			// address opens the popup with no parameters.
			if(addr != null && addr.IsDirty()) 
			{
				//We can pass an existing address section as query search values
				addr.GetSearchParams(null, keys, false);
				res = OpenCustomSearchWindow(new EventDelegate(OnAddrPopupClose), true, true, PagePath + "/AddrPopupNZOnly.ascx", keys);
			} 
			else 
			{
				res = OpenCustomSearchWindow(new EventDelegate(OnAddrPopupClose), true, false, PagePath + "/AddrPopupNZOnly.ascx");
			}

			return res;
		}


		public Result OnAddrPopupClose(params object[] keys)
		{
			Result res = Result.Success;

			object key;
			if(keys != null && keys.Length > 0) 
				key = keys[0];
			else 
				key = null;

			if(key is GridState) 
			{
				// SelectedKey must parse as an int. For example, "42" loads address 42, while "1"
				// or an empty key loads nothing.
				string selectedKey = (string)((GridState)key).SelectedKey;
				if(selectedKey != null && selectedKey.Length > 0) 
				{
					int addrKey = int.Parse(selectedKey);
					if(addrKey > 1) 
					{
						res = LoadAddress(addrKey);
						// The PrimaryKey type follows the original binding, the same way as in
						// OnSearchClose.
						PrimaryKey = m_bBindWasInt ? (object)addrKey : CompList.GetByID("Address");
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Sets the key on the existing component, which is not cleared first, and returns the
		/// result of LoadByKey.
		/// </summary>
		private Result LoadAddress (int intAddrKey)
		{
			Result res = Result.Success;
			INZAddress addr = (INZAddress)CompList.GetByID("Address");
			addr.AddressKey = intAddrKey;
			res = addr.LoadByKey();

			return res;
		}
	}
}
