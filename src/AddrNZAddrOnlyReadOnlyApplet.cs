/*
 * Shows one stored address read-only. InitViewEx or InitView load the "Address" component by key,
 * and keys of 1 or less are left unloaded. OnValidate returns the component's int address key as
 * PrimaryKey. OnAddressInfoViewer opens AddressViewerApplet for the loaded key. Unlike the
 * editable applet, this one keeps no bind-type flag in state.
 */
namespace Welririx.Property 
{
	using System;
	using System.Web.UI;
	using Welririx.Common;
	using Welririx.Core;
	using Welririx.Core.Data;
	using Welririx.Core.Rules;
	using Welririx.Core.Business;
	using Welririx.Core.UserConfig;
	using Welririx.Property;
	using Welririx.UI.Web;
	using Welririx.UI.Web.Events;
	using Welririx.UI.Web.Controls;
	using Welririx.Core.Security;
	using Welririx.Core.Collections;

public class AddrNZAddrOnlyReadOnlyApplet : ContainedVisualApplet
{
	/// <summary>
	/// Starts at 75. InitViewEx replaces it with the container's LeftLabelOffset when that value is
	/// positive.
	/// </summary>
	private int m_nLeftOffset = 75;
	private bool m_bIsRequired = false;


	protected override string PageUrl
	{
		get {return base.PagePath + "/AddrNZAddrOnlyReadOnly.ascx";}
	}

	protected override Result SetDefaultValues()		
	{
		Result res = base.SetDefaultValues();

		if(res.IsSuccess) 
		{
			base.CompList.Add(base.NewComponent("Welririx.Property.Address"), "Address");
		}
		return res;
	}


	public override Result InitViewEx(object key, UserControlContainer ucc)
	{
		Result res = Result.Success;

		res = base.InitViewEx (key, ucc);

		// Because && short-circuits, the reflection call only reaches containers whose type name
		// contains "AddressControl".
		if(ucc.GetType().FullName.IndexOf("AddressControl") > -1 && (int)MethodSet.GetObjectProperty(ucc, "LeftLabelOffset") > 0)
			m_nLeftOffset = (int)MethodSet.GetObjectProperty(ucc, "LeftLabelOffset");


		if(ucc.Required) 
		{
			m_bIsRequired = true;
		}

		if (key != null) 
		{
			if(key is int) 
			{
				if((int)key > 1) 
				{
					res = LoadAddressNZ((int)key);
				}
			} 
			else 
			{
				int addrkey = 0;
				try 
				{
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
						res = LoadAddressNZ(addrkey);
					}
				}
			}
		}
		return res;
	}

	public Result InitView(int key)
	{
		Result res = Result.Success;
		if(key > 1) 
		{
			// The address is loaded before base.InitView runs, and the result of the base call is
			// what gets returned.
			res = LoadAddressNZ(key);
		}

		res = base.InitView (key);

		return res;
	}




	public override Result OnValidate()
	{
		Result res = Result.Success;

		INZAddress addr = (INZAddress)CompList.GetByID("Address");
		PrimaryKey = addr.AddressKey;							


		return res;
	}




	private Result LoadAddressNZ (int intAddrKey)
	{
		Result res = Result.Success;

		INZAddress addr = (INZAddress)CompList.GetByID("Address");
		// Clearing first keeps fields from an earlier address out of the newly loaded one.
		addr.Clear();
		addr.AddressKey = intAddrKey;
		addr.Load();

		return res;
	}



public Result OnAddressInfoViewer() 
{
	Result res = Result.Success;
	INZAddress TheAddress = (INZAddress) CompList.GetByID("Address");
	if (TheAddress != null)
	{
		int AddressKey = TheAddress.AddressKey;
		// Only keys above 1 open the viewer. A missing component or a key of 0 or 1 returns
		// Success without opening anything.
		if (AddressKey > 1)
		{
			string AddrViewerApp = "Welririx.Property.AddressViewerApplet";
			res = CallChildApplet (AddrViewerApp, null, AddressKey);
		}
	}
	return res;
}
}
}
