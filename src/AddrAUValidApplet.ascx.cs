/*
 * Runs a modal step for choosing an address. InitView copies the caller's address into the
 * "Address" component that SetDefaultValues registers, stores whether a street is needed and opens
 * AddressValid.aspx in a 790 by 461 window. When that page loads, InitialLoad writes the address
 * as text into SubProcessBox1 and fills Grid1 through LoadSearchGrid. The street flag lasts across
 * requests: SaveStateSettings stores it under "m_bNeedStreet", RetrieveStateSettings reads it back
 * and CleanUpStateSettings clears it.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.Property;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Secure;

namespace Welririx.Property {
/// <summary>
/// WebApplet AddrAUValid.
/// </summary>
public class AddrAUValidApplet : AddressBaseValidApplet
{
	public enum AppletErrorCode : int { CANNOTOpenSelectForm = 1, DUPFound = 2 } ;

	/// <summary>
	/// When true, InitialLoad changes the sub-process box title to ask for a new address and street
	/// name.
	/// </summary>
	private bool m_bNeedStreet;

	#region Override from ContainedVisualApplet

	protected override string PageUrl
	{
		get { return PagePath + "/AddressValid.aspx"; }
	}

	protected override Result SetDefaultValues()
	{
		Result tmpresult;

		tmpresult = base.SetDefaultValues ();

		if (tmpresult.IsSuccess)
		{
			CompList.Add ("Welririx.Property.Address", "Address" );
		}

		return tmpresult;
	}

	override protected Result RetrieveStateSettings()
	{
		Result tmpResult;

		tmpResult = base.RetrieveStateSettings ();
		if (tmpResult.IsSuccess)
		{
			// The cast expects the bool that SaveStateSettings wrote under the same key.
			m_bNeedStreet = (bool) GetStateValue ("m_bNeedStreet");
		}

		return tmpResult;
	}

	override protected void SaveStateSettings(bool final)
	{
		base.SaveStateSettings (final);
		SaveStateValue ("m_bNeedStreet", m_bNeedStreet);
	}

	override protected void CleanUpStateSettings()
	{
		base.CleanUpStateSettings ();
		ClearStateValue ("m_bNeedStreet");
	}

	protected override Result InitialLoad()
	{
		Result ec;
		ec = Result.Success;

		ec = ec + base.InitialLoad ();

		IAddress objAddress;
		objAddress = (IAddress) CompList.GetByID ("Address");
		// The working copy's key is reset to 0 before its text is built and the grid is searched
		// with it.
		objAddress.AddressKey = 0;

		string strAddress;
		strAddress = "";
		objAddress.AsString (out strAddress);

		SubProcessBox objSubProcessBox;
		objSubProcessBox = (SubProcessBox) FindControl("SubProcessBox1");
		objSubProcessBox.Inner = strAddress;

		if (m_bNeedStreet)
		{
			objSubProcessBox.Title = "Add a new Address and Street Name";
		}

		Grid objGrid;
		objGrid = (Grid) FindControl("Grid1");

		// Each step's Result is joined into ec with the Result + operator, so the outcomes of the
		// base load and the grid load are combined.
		ec = ec + LoadSearchGrid (objAddress, objGrid);

		return ec;

	}

	#endregion
	
	public Result InitView(IAUAddress paramAddr, bool bNeedStreet1, bool bNeedStreet2, bool bNeedStreet3)
	{
		// Delegates to the two-argument overload, with bNeedStreet1 as the street flag.
		return InitView(paramAddr, bNeedStreet1);
	}
	public Result InitView(IAUAddress paramAddr, bool bNeedStreet)
	{
		Result ec;
		ec = Result.Success;
	
		this.IsClean= true;
		m_bNeedStreet = bNeedStreet;

		if (ec.IsSuccess)
		{
			IAddress objAddress;
			objAddress = (IAddress) CompList.GetByID ("Address");
			// The copy is made before the window opens, so InitialLoad on the new page works on
			// the caller's address.
			objAddress.CopyFrom (paramAddr);
		}
		// The result of opening the window becomes this method's return value.
		ec = OpenModalWindow (PageUrl, 790, 461, "Select Address");


		return ec;
	}
	
}
}
