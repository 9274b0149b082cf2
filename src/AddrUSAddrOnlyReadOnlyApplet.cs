using System;
using System.Web.UI.WebControls;

using Welririx.Core;
using Welririx.Core.Localization;
using Welririx.Core.Business;
using Welririx.Core.Cache;
using Welririx.Core.Config;
using Welririx.Core.Data;
using Welririx.Core.Influence;
using Welririx.Core.Metadata;
using Welririx.Core.Presentation;
using Welririx.Core.Security;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Context;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.DBForms;

namespace Welririx.Property
{
	/// <summary>
	/// Visual applet for USAddress S=Simple
	/// 
	/// purpose:
	///   an address control with no line1 components
	/// </summary>
  public class AddrUSAddrOnlyReadOnlyApplet : ContainedVisualApplet
  {
    /// <summary>
    /// Set from the container's Required flag and later applied to the street number box.
    /// </summary>
    private bool m_bIsRequired;

    #region PageUrl
    protected override string PageUrl { get { return PagePath + "/AddrUSAddrOnlyReadOnly.ascx"; } }
    #endregion PageUrl
    
    #region SetDefaultValues
    /// <summary>
    /// 	Establishes the components this applet will use 
    /// </summary>
    /// <returns></returns>
    protected override Result SetDefaultValues ()
    {
      Result		res = base.SetDefaultValues();

      if (res.IsSuccess)
      {
        // The component is registered under "Address", which every other method here looks up.
        CompList.Add (NewComponent ("Welririx.Property.Address"), "Address");
      }
      return (res);
    }
    #endregion

    #region state
    /// <summary>
    /// The label offset in pixels; defaults to 75 unless the container supplies a positive one.
    /// </summary>
    private int m_nLeftOffset = 75;
    #endregion State
    #region initialize and properties
    /// <summary>
    /// Represents the component's user interface in a container.
    /// 
    /// to show the applet's ui you must use on of the InitView methods.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="ucc"></param>
    /// <returns></returns>
    public override Result InitViewEx (object key, UserControlContainer	ucc)
    {
      Result	oResult = Result.Success;
      oResult = base.InitViewEx (key, ucc);

      // The offset is read only from AddressControl containers and only when positive; reflection
      // reads the property twice.
      if ( (ucc.GetType().FullName.IndexOf("AddressControl") >-1) && ((int)MethodSet.GetObjectProperty(ucc, "LeftLabelOffset")>0))
        m_nLeftOffset = (int)MethodSet.GetObjectProperty(ucc, "LeftLabelOffset");

      if (ucc.Required)
      {
        m_bIsRequired = true;
      }

      if (key != null)
      {
        if (key is Int32)
        {
          // Keys of 0 and 1 are treated as no address, so nothing is loaded.
          if ((int)key > 1)
          {
			      oResult = this.LoadAddressUS ((int)key);
          }
        }
        else
        {
          int nAddrKey = 0;
          try
          {
            nAddrKey = ((IAddress)key).AddressKey;
          }
          catch (Exception e)
          {
            // A key that is not an int and not an IAddress gives a critical result, and no load is
            // attempted.
            oResult = new Result (AddressAppletErrorCode.BANNEDType, ResultSeverity.Critical, "Address control is bound to an unknown type" + e.Message);
          }

          if (oResult.IsSuccess && (nAddrKey > 1))
          {
				 oResult = this.LoadAddressUS (nAddrKey);
          }
        }
      }

      return oResult;
    }

    /// <summary>
    /// Represents the component's user interface.
    /// 
    /// attempts to load the AddressStreet
    /// 
    /// warning, this should only be called once in the life
    /// of the applet.  its equivalent to a contructor
    /// and used to load the component based in the fk passed in.
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public Result InitView (int key)
    {
      Result		oResult = Result.Success;
      // The result of the load is replaced by the base InitView result.
      if (key > 1)
      {
        oResult = LoadAddressUS (key);
      }
      
      oResult = base.InitView (key);
      return oResult;
    }

    #endregion

    #region override InitialLoad
    /// <summary>
    /// 	Initial Load 
    /// </summary>
    /// <returns></returns>
    protected override Result InitialLoad()
    {
      Result res = Result.Success;

      EditBox eb = (EditBox) FindControl (ControlDecorator + "ebStNum");
      if (eb != null)
      {
        eb.LabelOffset = Unit.Pixel (m_nLeftOffset);
        // The width covers the label plus a 72-pixel box, e.g. 147 pixels at the default offset.
        eb.Width = Unit.Pixel (m_nLeftOffset + 72);
        if(m_bIsRequired)
        {
          eb.Required = true;
        }
      }

      eb = (EditBox) FindControl (ControlDecorator + "ebPreDir");
      if (eb != null)
      {
        // Positions are laid out for a 75-pixel label, so the difference is added; offset 100 puts
        // this box at 184.
        eb.Left = (m_nLeftOffset + 159 - 75).ToString ();
      }

      eb = (EditBox) FindControl (ControlDecorator + "ebStName");
      if (eb != null)
      {
        eb.Left = (m_nLeftOffset + 193 - 75).ToString ();
      }

      eb = (EditBox) FindControl (ControlDecorator + "ebSuffix");
      if (eb != null)
      {
        eb.Left = (m_nLeftOffset + 378 - 75).ToString ();
      }

      eb = (EditBox) FindControl (ControlDecorator + "ebPostDir");
      if (eb != null)
      {
        eb.Left = (m_nLeftOffset + 430 - 75).ToString ();
      }

      eb = (EditBox) FindControl (ControlDecorator + "ebStSub");
      if (eb != null)
      {
        eb.Left = (m_nLeftOffset + 462 - 75).ToString ();
      }

      eb = (EditBox) FindControl (ControlDecorator + "ebCity");
      if (eb != null)
      {
        eb.Left = (m_nLeftOffset + 159 - 75).ToString ();
      }

      eb = (EditBox) FindControl (ControlDecorator + "ebState");
      if (eb != null)
      {
        eb.Left = (m_nLeftOffset + 339 - 75).ToString ();
      }

      eb = (EditBox) FindControl (ControlDecorator + "ebZip");
      if (eb != null)
      {
        eb.Left = (m_nLeftOffset + 371 - 75).ToString ();
      }

      return res;
    }
    #endregion

    #region implements handler interfaces

    #region IHandleFormResults

    #region OnValidate implementation	  

    /// <summary>
    /// Executed when opening and query address modal to ensure that if a addrs
    /// had been popupated in the component that all the required fields are filled in.
    /// </summary>
    /// <returns></returns>
    public override Result OnValidate ()
    {
      Result res = Result.Success;
      IUSAddress com	= (IUSAddress) CompList.GetByID ("Address");
      // The loaded address key becomes the applet's primary key, so the container receives it.
      PrimaryKey = com.AddressKey;
      return res;
    }
    #endregion

    #endregion IHandleFormResults

    #endregion

    /// <summary>
    /// Load the Address Key in question
    /// </summary>
    /// <param name="intAddrKey"></param>
    /// <returns></returns>
    private Result LoadAddressUS (int intAddrKey)
    {
      Result res = Result.Success;
      IUSAddress com	= (IUSAddress) CompList.GetByID ("Address");
	    // Clear runs first so no field from an earlier address survives a failed or partial load.
	    com.Clear();
      com.AddressKey = intAddrKey;
      com.Load();

      return res;
    }

    /// <summary>
    /// Opens the address viewer for the loaded address
    /// </summary>
    /// <returns></returns>
    public Result OnAddressInfoViewer ()
    {
      Result res = Result.Success;
      IUSAddress com = (IUSAddress) CompList.GetByID ("Address");
      if (com != null)
      {
        int addrKey = com.AddressKey;
        // Keys of 1 or less are treated as no address, and the viewer is not opened.
        if (addrKey > 1)
        {
          res = CallChildApplet ("Welririx.Property.AddressViewerApplet", null, new object[] { addrKey });
        }
      }
      return res;
    }
  }
}
