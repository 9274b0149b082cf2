using System;
using System.Web.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Services;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Metadata;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddrReadOnlyApplet.
	/// </summary>
	public class AddrAUAddrOnlyReadOnlyApplet : ContainedVisualApplet
	{
		/// <summary>
		/// Label offset used unless an AddressControl container supplies a positive
		/// LeftLabelOffset. With 120 it becomes 120; with 0 it stays 75.
		/// </summary>
		private int m_nLeftOffset = 75;
		private bool m_bIsRequired;

		protected override string PageUrl
		{
			get { return this.PagePath + "/AddrAUAddrOnlyReadOnly.ascx"; }
		}

		protected override Result SetDefaultValues()
		{
			Result res = base.SetDefaultValues();
			if (res.IsSuccess) { CompList.Add( NewComponent("Welririx.Property.Address"), "Address"); }
			return res;
		}

		public override Result InitViewEx(object key, UserControlContainer ucc)
		{
			Result res = Result.Success;
			res = base.InitViewEx(key, ucc);
			// Determine if the user control container is an AddressControl.  AddressControl.LeftLabelOffset
			// is an element that is not a property of the UserControlContainer so we need to use a more generic
			// version.
			if ( ucc.GetType().FullName.IndexOf("AddressControl") > -1 && (int)MethodSet.GetObjectProperty(ucc, "LeftLabelOffset") > 0 ) 
			{ 
				m_nLeftOffset = (int)MethodSet.GetObjectProperty(ucc, "LeftLabelOffset");
			}

			// Only ever set to true here; a container that is not required leaves the previous
			// value.
			if ( ucc.Required ) { m_bIsRequired = true; }
			if (key != null) 
			{
				if (key is Int32) 
				{		// If we are bound to an Int. Set a variable so we know this and set the
						// key on the business component.
					// For speed we can tell if this is not "0" or "-1"
					if ((int)key > 1 ) { res = LoadAddressAU( (int) key ); }
				} 
				else 
				{				// It is not an int so get the key another way.
					int intAddrKey = 0;
					try 
					{
						intAddrKey = ((IAddress) key).AddressKey;
					}
					catch (Exception e) 
					{
						res = new Result(AddressAppletErrorCode.BANNEDType, ResultSeverity.Fatal , "Address control is bound to an unknown type" + e.Message );
					}

					if ( res.IsSuccess && intAddrKey > 1 ) {  res = LoadAddressAU(intAddrKey); }
				}
			}
				
			return res;
		}

		public Result InitView(int key)
		{
			Result res = Result.Success;
			// Keys of 1 or below load nothing; the address is loaded before base.InitView runs.
			if ( key > 1 ) { res = LoadAddressAU(key); }
			res = base.InitView(key);
			return res;
		}

		public override Result OnValidate() 
		{
			Result res = Result.Success;
			IAUAddress Address = (IAUAddress)CompList.GetByID("Address");
			// Validation only copies the loaded key to PrimaryKey and always succeeds.
			PrimaryKey = Address.AddressKey;
			return res; }

		private Result LoadAddressAU(int intAddrKey) 
		{
			Result res = Result.Success;

			IAUAddress addr = (IAUAddress)CompList.GetByID("Address");
			// Cleared before the key is set, so the load starts from an empty address rather than
			// the previously loaded one.
			addr.Clear();
			addr.AddressKey = intAddrKey;
			addr.Load();

			return res;
		}

		/// <summary>
		/// Opens the viewer only for a key above 1; otherwise it returns ASSERT_FAIL. A missing
		/// component returns success.
		/// </summary>
		public Result OnAddressInfoViewer()  
		{
			Result res = Result.Success;
			int intAddressKey;
			IAUAddress Address = (IAUAddress)CompList.GetByID("Address");
			if(Address != null)
			{
				intAddressKey = Address.AddressKey;
				if(intAddressKey > 1)
				{
					object[] keys = new object[]{intAddressKey};
					res = CallChildApplet("Welririx.Property.AddressViewerApplet", null,keys);
				}
				else
					res = new Result(this, ResultConstants.ASSERT_FAIL, "Address not selected!");
			}
			return res;
		}
	}
}
