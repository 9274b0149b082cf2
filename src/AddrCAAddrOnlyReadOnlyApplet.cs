/*
 * Shows an address read-only in the AddrCAAddrOnlyReadOnly.ascx control. InitViewEx and InitView
 * accept a key or an address object and load the "Address" component only when the key is above 1.
 * InitialLoad then shifts every edit box sideways by a label offset, which it takes from a hosting
 * AddressControl, and makes the street number required when the container is required. OnValidate
 * publishes the component's key as PrimaryKey. OnAddressInfoViewer opens AddressViewerApplet for
 * that key.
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
/// <summary>
/// Contained applet AddrCAAddrOnlyReadOnly.
/// </summary>
public class AddrCAAddrOnlyReadOnlyApplet : Welririx.UI.Web.ContainedVisualApplet
{
	/// <summary>
	/// Label offset in pixels. 75 is the baseline that InitialLoad subtracts when it computes every
	/// shift.
	/// </summary>
	private int m_nLeftOffset = 75;

	/// <summary>
	/// This code only ever sets it to true, from the container's Required flag.
	/// </summary>
	private bool m_bIsRequired;

	#region Override from ContainedVisualApplet
	protected override string PageUrl
	{
		get
		{
			return PagePath + "/AddrCAAddrOnlyReadOnly.ascx";
		}
	}

	protected override Result SetDefaultValues()
	{
		Result objResult;
		objResult = base.SetDefaultValues ();

		if (objResult.IsSuccess)
		{
			CompList.Add (NewComponent ("Welririx.Property.Address"), "Address");
		}
		
		return objResult;
	}

	public override Result InitViewEx(object key, UserControlContainer ucc)
	{
		Result ec;
		ec = Result.Success;

		ec = base.InitViewEx (key, ucc);

		string strName;
		strName = ucc.GetType().FullName;
		// The offset comes only from containers whose full type name contains "AddressControl",
		// and only when their LeftLabelOffset is positive. Otherwise it stays 75.
		if (strName.IndexOf ("AddressControl") > -1)
		{
			if ( (int) MethodSet.GetObjectProperty (ucc, "LeftLabelOffset") > 0)
			{
				m_nLeftOffset = (int) MethodSet.GetObjectProperty (ucc, "LeftLabelOffset");
			}
		}
		if (ucc.Required)
		{
			m_bIsRequired = true;
		}
		
		if (key != null)
		{
			if (key.GetType() == typeof (int))
			{
				// Keys 0 and 1 mean there is no address, and the component is left unloaded.
				if ((int) key > 1)
				{
					ec = LoadAddressCA ( (int) key);
				}
			}
			else 
			{
				int intAddressKey;
				intAddressKey = 0;
				try
				{
					// A key that is not an int must be an IAddress. Any other type throws here and
					// becomes a BANNEDType error result, and the load is skipped.
					intAddressKey = ( (IAddress) key).AddressKey;
				}
				catch (Exception e)
				{
					ec = new Result (
						AddressAppletErrorCode.BANNEDType,
						ResultSeverity.Error,
						"Address control is bound to an unknown type" + e.Message
					);
				}
				if (ec.IsSuccess && intAddressKey > 1)
				{
					ec = LoadAddressCA (intAddressKey);
				}
			}
		}
		
		return ec;
	}

	public Result InitView(int key)
	{
		Result result;
		result = Result.Success;
		
		if (key > 1)
		{
			result = LoadAddressCA (key);
		}

		// The method returns the result of base.InitView, which runs after the load.
		result = base.InitView (key);
	
		return result;
	}
	#endregion
	
	protected override Result InitialLoad()
	{
		Result ec;
		ec = Result.Success;

		EditBox ebStNum;
		// ControlDecorator prefixes the IDs declared in AddrCAAddrOnlyReadOnly. Each lookup is
		// null-checked, so a missing box is skipped.
		ebStNum = (EditBox) FindControl (ControlDecorator + "ebStNum");
		if (ebStNum != null)
		{
			ebStNum.LabelOffset = System.Web.UI.WebControls.Unit.Pixel (m_nLeftOffset);
			// The width grows with the offset so the input area stays 72 pixels wide. With an
			// offset of 100, LabelOffset is 100 and Width is 172.
			ebStNum.Width = System.Web.UI.WebControls.Unit.Pixel (m_nLeftOffset + 72);
			if (m_bIsRequired)
			{
				ebStNum.Required = true;
			}

		}

		// Each Left value is the offset plus a layout column minus 75, which moves every field by
		// (offset − 75). With offset 75 this box sits at 159; with offset 100 it sits at 184.
		EditBox ebPreDir;
		ebPreDir = (EditBox) FindControl (ControlDecorator + "ebPreDir");
		if (ebPreDir != null)
		{
			// Original Values: 75, 159, 193, 378, 430, 462
			ebPreDir.Left = (m_nLeftOffset + 159 - 75).ToString ();
		}
		
		EditBox ebStName;
		ebStName = (EditBox) FindControl (ControlDecorator + "ebStName");
		if (ebStName != null)
		{
			ebStName.Left = (m_nLeftOffset + 193 - 75).ToString ();
		}

		EditBox ebSuffix;
		ebSuffix = (EditBox) FindControl (ControlDecorator + "ebSuffix");
		if (ebSuffix != null)
		{
			ebSuffix.Left = (m_nLeftOffset + 378 - 75).ToString ();
		}

		EditBox ebPostDir;
		ebPostDir = (EditBox) FindControl (ControlDecorator + "ebPostDir");
		if (ebPostDir != null)
		{
			ebPostDir.Left = (m_nLeftOffset + 430 - 75).ToString ();
		}

		EditBox ebStSub;
		ebStSub = (EditBox) FindControl (ControlDecorator + "ebStSub");
		if (ebStSub != null)
		{
			ebStSub.Left = (m_nLeftOffset + 462 - 75).ToString ();
		}

		EditBox ebCity;
		ebCity = (EditBox) FindControl (ControlDecorator + "ebCity");
		if (ebCity != null)
		{
			// City shares ebPreDir's 159 column.
			ebCity.Left = (m_nLeftOffset + 159 - 75).ToString ();
		}

		EditBox ebProvince;
		ebProvince = (EditBox) FindControl (ControlDecorator + "ebProvince");
		if (ebProvince != null)
		{
			ebProvince.Left = (m_nLeftOffset + 339 - 75).ToString ();
		}

		EditBox ebPostalCode;
		ebPostalCode = (EditBox) FindControl (ControlDecorator + "ebPostalCode");
		if (ebPostalCode != null)
		{
			ebPostalCode.Left = (m_nLeftOffset + 371 - 75).ToString ();
		}
		return ec;
	}

	public override Result OnValidate()
	{
		Result ec;
		ec = Result.Success;

		ICAAddress objAddress;
		objAddress = (ICAAddress) CompList.GetByID ("Address");

		// Copies the loaded key into PrimaryKey so the container learns which address is shown.
		// Validation itself always succeeds.
		PrimaryKey = objAddress.AddressKey;

		return ec;
	}

	private Result LoadAddressCA(int intAddrKey)
	{
		Result ec;
		ec = Result.Success;

		ICAAddress objAddress;
		objAddress = (ICAAddress) CompList.GetByID ("Address");
		// The component is cleared first, so no field from a previously loaded address remains
		// when Load fills it.
		objAddress.Clear();
		objAddress.AddressKey = intAddrKey;
		objAddress.Load();

		return ec;
	}

	public Result OnAddressInfoViewer()
	{
		Result ec;
		ec = Result.Success;

		ICAAddress objAddress;
		objAddress = (ICAAddress) CompList.GetByID ("Address");

		if (objAddress != null)
		{
			int intAddrKey;
			intAddrKey = objAddress.AddressKey;

			// The viewer opens only for keys above 1. The key is the child applet's only argument.
			if (intAddrKey > 1)
			{
				ec = CallChildApplet ("Welririx.Property.AddressViewerApplet", null, new object[] {intAddrKey});
			}
		}

		return ec;
	}
}
}
