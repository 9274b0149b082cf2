using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Data;
using Welririx.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls.DataGrids;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddressBaseBrowserSearchApplet.
	/// </summary>
	public abstract class AddressBaseBrowserSearchApplet : Welririx.UI.Web.BrowserSearchApplet
	{
		
		protected bool m_isSearchManual;
		protected string m_strQualNamePrefix = "Address";


		protected string m_strMoniker = "Welririx.Property.Address";


		/// <summary>
		/// Prefix for all controls on this page.  For example, if the qualified name
		///	for a weblabel is "Address.Street" then the prefix is "Address"
		/// </summary> 
		protected abstract string QualifiedNamePrefix{get;}
		/// <summary>
		/// Path to the custom popup dialog
		/// </summary>
		protected abstract string CustomPopupPage{get;}

        /// <summary>
        /// set this to true to use a search panel on the contained UserControlContainer
        /// </summary>
        protected virtual bool UseSearchPanel
        {
	        get
	        {
		        return false;
	        }
        }

        /// <summary>
        /// The search panel to display, relative to the UCC, not this control
        /// </summary>
        protected virtual string SearchPanelPage
        {
	        get
	        {
		        //must be overridden when UseSearchPanel is true
		        throw new NotImplementedException("SearchPanelPage needs to be implemented if using UseSearchPanel");
	        }

	    }
		
		protected override Result SetDefaultValues()
		{
			Result res = base.SetDefaultValues();

			return res;
		}


		/// <summary>
		/// A non-empty Bind on the container replaces the default "Address" prefix and moniker.
		/// This must happen before MakeID and CompList are used below, or the wrong component is
		/// looked up.
		/// </summary>
		public override Result InitViewEx(object key, UserControlContainer ucc)
		{
			Result res = Result.Success;
			if (ucc.Bind != null && ucc.Bind.Length > 0)
			{
				m_strQualNamePrefix = ucc.Bind;
				m_strMoniker=ucc.Moniker;
			}
			// Only an AddressControl whose Type is Search switches the applet to manual search
			// mode.
			if ((ucc as AddressControl) != null)
			{
				if ((AddressControlBase.ControlType)MethodSet.GetObjectProperty(ucc, "Type") == AddressControlBase.ControlType.Search)
				{
					m_isSearchManual = true;
				}
			}
			
			if (res.IsSuccess)
			{
				//needed to identify our address component
				CompList.Add(m_strMoniker,MakeID());

				IAddress addr = null;

				// The lookup by MakeID depends on the moniker registered just above. The address
				// found on that component is also registered under "Address" so it can be reached
				// by that name.
				IComponent containingComp = CompList.GetByID(MakeID());
				addr = (IAddress)FindAddressProperty(containingComp);
				if (addr != null)
				{
					CompList.Add(addr,"Address");
				}
			}
            
			// With UseSearchPanel set, SearchPanelPage is read and must be overridden, because the
			// base version throws.
			if (UseSearchPanel)
			{
				//call the panel into UserControlContainer version found
				//in the Search Applet
				res = base.InitViewEx(key, ucc, this.PagePath + this.SearchPanelPage);
			}
			else
			{
				//call view normally
				res = base.InitViewEx(key, ucc);
			}
			return res;
		}

		public override Result InitViewEx(object oKey, string strUccControl)
		{
			Result result = Result.Success;

			if (result.IsSuccess)
			{
				//needed to identify our address component
				CompList.Add(m_strMoniker,MakeID());
			}

			result = base.InitViewEx(oKey, strUccControl);
			
			return result;
		}


		/// <summary>
		/// Opens the address pick pop-up. Any search conditions taken from the current address are
		/// passed to it as its filter.
		/// </summary>
		public Result OnClickPopupAddress()
		{
			Result result = Result.Success;
			IAddress addr = null;
			IComponent containingComp = CompList.GetByID(MakeID());
			addr = (IAddress)FindAddressProperty(containingComp);

			DBOperativeCollection oSelect = new DBOperativeCollection();
			DBOperativeCollection oWhere = new DBOperativeCollection();
			DBOperativeCollection oOrder = new DBOperativeCollection();
			
			// Create a blank record of this type if current item not assigned
			if (addr == null) addr = NewComponent("Welririx.Property.Address") as IAddress;
			// A blank address gives no conditions, so the else branch opens the pop-up unfiltered.
			result = addr.GetSearchParams("Property", "Address", oSelect, oWhere, oOrder, false, false);

			if (oWhere.Count > 0)
			{
				result = CallChildApplet(
					"Welririx.Property.AddressCustomPopup",
					new EventDelegate(OnAddrPopupClose),
					true,
					true,
					PagePath+CustomPopupPage,
					oWhere);
			}
			else
			{
				result = CallChildApplet(
					"Welririx.Property.AddressCustomPopup",
					new EventDelegate(OnAddrPopupClose),
					true,
					true,
					PagePath+CustomPopupPage);
			}
			return result;
		}
		
		public Result OnAddrPopupClose(params object[] keys)
		{
			Result res = Result.Success;
			object oKey;
			// The key starts at 1 and only keys above 1 are loaded. A missing key, a key of 1 or
			// less, or a key of any type other than GridState or Int32 leaves the current address
			// unchanged.
			int addrKey=1;	
	
			if (keys != null && keys.Length > 0)
			{
				oKey = keys[0];
				if (oKey is GridState)
					addrKey = (int)((GridState)oKey).SelectedKey;
				else if (oKey is Int32)
					addrKey = (int)oKey;
			}
			else 
				oKey = null;

			if (oKey != null && addrKey > 1) 
			{
				// The address is loaded before PrimaryKey is set; PrimaryKey follows only a load
				// that succeeded.
				res = LoadAddress(addrKey);
				if (res.IsSuccess)
					this.PrimaryKey = addrKey;
			}

			return res;
		}

		public override Result GetSearchParams(string strFamily, string strPrefix, DBOperativeCollection oSelect, DBOperativeCollection oWhere, DBOperativeCollection oOrder, bool bKeysOnly)
		{
			Result result = Result.Success;
	
			IAddress addr = null;
			IComponent containingComp = CompList.GetByID(MakeID());
			addr = (IAddress)FindAddressProperty(containingComp);

			// Create a blank record of this type if current item not assigned
			if (addr == null) addr = NewComponent("Welririx.Property.Address") as IAddress;
			result = addr.GetSearchParams(strFamily, strPrefix, oSelect, oWhere, oOrder, bKeysOnly, false);

			return result;
	
		}
	
		/// <summary>
		/// False keeps the ordering produced by the address search parameters instead of sorting by
		/// display text.
		/// </summary>
		public override bool OrderByDisplayText
		{
			get
			{
				return false;
			}
		}
		private Result LoadAddress( int intAddrKey)
		{
			Result result = Result.Success;
			IAddress addr = null;
			IComponent containingComp = CompList.GetByID(MakeID());
			addr = (IAddress)FindAddressProperty(containingComp);
	    
			if (addr != null) 
			{
				addr.AddressKey  = intAddrKey;
				result = addr.LoadByKey();
			}
			return result;
		}

		
		/// <summary>
		/// Returns the text before the first dot of the prefix, so "Insp.Address.Street" gives
		/// "Insp". A prefix of exactly "Address" is returned whole. Any other prefix must contain a
		/// dot, or Substring throws.
		/// </summary>
		protected string MakeID()
		{
			//this code is to handle the exception where just "Address" is used for QNP
			//because the Address property is on the containing component, not this composite record

			if (!this.QualifiedNamePrefix.Equals("Address"))
			{
				int pos =this.QualifiedNamePrefix.IndexOf(".");
				return this.QualifiedNamePrefix.Substring(0,pos);
			}
			return this.QualifiedNamePrefix;
		}



		/// <summary>
		/// Walks the dotted prefix from the containing component down to the address. For example,
		/// "Insp.inspAddress.Address" steps into inspAddress and then returns its Address property.
		/// </summary>
		protected IComponent FindAddressProperty(IComponent comp)
		{


			IComponent compAddr = null;
			if (comp is IAddress)
			{
				//this is exception where just "Address" was used for QNP
				compAddr = comp;
			}
			else
			{
				int pos =this.QualifiedNamePrefix.IndexOf(".");
				string qNamePrefix = this.QualifiedNamePrefix.Substring(0,pos);
				
				string qAddr = this.QualifiedNamePrefix.Substring(pos+1);
				IComponent compStep = comp;
				// need to step through potential multiple qualified names like:
				//inspAddress.Address.Street
				while (!qAddr.Equals("Address") && !qAddr.Equals("AddressKey") && qAddr.Contains("."))
				{
					pos = qAddr.IndexOf(".");
					qNamePrefix = qAddr.Substring(0,pos);
					qAddr = qAddr.Substring(pos+1);
					compStep = (IComponent)compStep.GetProperty(qNamePrefix);
				}
				//at the end of the chain, go back to the contained component 
				compAddr = compStep.GetProperty(qAddr) as IComponent;
			}
			//now we've found our containing component, now find the address record on it
			return compAddr;
		}

		



	}
}
