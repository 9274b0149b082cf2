using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement;

namespace Welririx.Property
{
	/// <summary>
	/// Applet for Address Positions
	/// </summary>
	/// <remarks>
	/// The applet page is [CTX]/(AUTOTRIM)/(DATA,VC+CRVIEW)/AddressApplet/AddressPositionPopup.aspx
	/// </remarks>
	public partial class AddressPositionPopupApplet : ChildVisualApplet
	{
		#region Protected members
		/// <summary>
		/// set the default state settings
		/// </summary>
		/// <returns>Result</returns>
		protected override Result SetDefaultValues()
		{
			Result result = Result.Success;
			// Create the AddressPosition component
			IAssetLocation oAsset = (IAssetLocation)this.NewComponent("Welririx.AssetManagement.AssetLocation");

			// The component is created before the base defaults run and is added after them, and
			// only when the base call succeeded in creating it.
			result = base.SetDefaultValues();
			// Add the AddressPosition component to the componenet list
			if (oAsset != null)
			{
				this.CompList.Add(oAsset, m_ASSETLOC);
			}

			return result;
		}
		#endregion
		#region Data Members
		/// <summary>
		/// This is the ID used for every lookup of the asset location component in this applet.
		/// </summary>
		private const string m_ASSETLOC = "AssetLocation";
		private string m_Command = "";
		private int m_AssetLocationKey;
		private string m_AssetTypeDesc = "";
		private string m_Area = "";
		private string m_SubArea = "";
		private string m_District = "";
		private string m_Location = "";
		private string m_MapNumber = "";
		private string m_Parcel = "";
		private int m_AddressKey;
		private double m_XCoord;
		private double m_YCoord;
		private double m_ZCoord;
		/// <summary>
		/// This is set to false by any validation failure. It stops the save and keeps the window
		/// open so the messages can be seen.
		/// </summary>
		private bool m_Valid = true;
		#endregion
		#region Event Methods
		/// <summary>
		/// Save the new or modified AssetPosition
		/// </summary>
		/// <returns>Result</returns>
		public override Result DefaultSaveRule()
		{
			// The order matters: relationships, then child applets, then parcel. Each step runs
			// only if the step before it succeeded.
			Result result = Result.Success;
			// validate the relationships
			result = ValidateRelationships();
			// validate the child applets on the page
			if (result.IsSuccess)
			{
				result = base.ValidateChildApplets();
			}
			if (result.IsSuccess)
			{
				result = ValidateParcel();
			}
			if (result.IsSuccess && m_Valid)
			{
				// Get the AddressPosition component from the component list.
				IAssetLocation oAsset = (IAssetLocation)this.CompList.GetByID(m_ASSETLOC);
				
				if (oAsset != null)
				{
					// The command is set by the InitView overload that opened the window: "Add" or
					// "Edit". "Change" is set after an edit that changed the location fields.
					if (m_Command == "Add")
					{
						// In an add, the address comes from InitView and not from the form.
						oAsset.Address.AddressKey = m_AddressKey;

						// check for dup type at the address
						if (!IsDuplicateType(oAsset))
						{
							// Begin a transaction
							if (oAsset.AssetLocationKey != 1)
							{
								result = oAsset.BeginTransaction();

								if (result.IsSuccess)
								{
									// Peform the operation
									result = oAsset.Add();
									if (result.IsSuccess)
									{
										// Commit the transaction
										result = oAsset.CommitTransaction();
										// A failed commit keeps the window open with its error.
										if (result.IsSuccess)
										{
											result = this.CloseModalView();
										}
									}
									else
									{
										result += oAsset.RollBackTransaction();
									}
								}
							}
						}
						else
						{
							// invalid - duplicate type
							base.SetValidationMessage("ddbAssetType", "Duplicate type already exists.");
						}
					}	// if (m_Command == "Add")
					else if (m_Command == "Edit")
					{
						// check for dup type at the address
						if (!IsDuplicateType(oAsset))
						{
							// Begin a transaction
							if (oAsset.AssetLocationKey != 1)
							{
								result = oAsset.BeginTransaction();

								if (result.IsSuccess)
								{
									// Peform the operation
									result = oAsset.Update();
									if (result.IsSuccess)
									{
										// Commit the transaction
										result = oAsset.CommitTransaction();
										// if the user has chaged the address position information,
										// ask if they want to apply the new info to the rest of the assets
										// of this type at this address
										if (result.IsSuccess && (m_Area != oAsset.Area ||
											m_SubArea != oAsset.SubArea ||
											m_District != oAsset.District ||
											m_Location != oAsset.Location ||
											m_MapNumber != oAsset.MapNumber ||
											m_Parcel != oAsset.Parcel.ParcelID ||
											m_XCoord != oAsset.XCoordinate ||
											m_YCoord != oAsset.YCoordinate ||
											m_ZCoord != oAsset.ZCoordinate))
										{
											// Setting this before the question page opens makes
											// the OK and Cancel rules on that page take the
											// "Change" branch.
											m_Command = "Change";
											this.OnAddressLocationChanged(oAsset.AssetType.Description);
										}
										else if (result.IsSuccess)
										{
											result = this.CloseModalView();
										}
									}
									else
									{
										result += oAsset.RollBackTransaction();
									}
								}
							}
						}
						else
						{
							// invalid - duplicate type
							base.SetValidationMessage("ddbAssetType", "Duplicate type already exists.");
						}
					}
				}	// if (oAsset != null)
			}
			else if (m_Valid)
			{
				// need to close the window, there were no relationships set
				result = this.CloseModalView();
			}

			return result;
		}

		private Result ValidateParcel()
		{
			Result result = Result.Success;

			IAssetLocation oAssetLocation = (IAssetLocation)this.CompList.GetByID(m_ASSETLOC);

			string parcel = (string)this.GetControlValue("ebParcel");
			// Parcel key 1 is used when the parcel is blank. A null control value would throw
			// here.
			if (parcel.Trim() == string.Empty)
			{
				oAssetLocation.Parcel.ParcelKey = 1;
			}
			else
			{
				IParcel oParcel = (IParcel)this.NewComponent("Welririx.Property.Parcel");
				oParcel.ParcelID = parcel;
				result = oParcel.Load();
				// A parcel ID that is unknown blocks the save. Any other load result keeps the key
				// that was loaded.
				if (result.IsNoDataFound)
				{
					result = this.SetValidationMessage("ebParcel", this.LoadLocalString("Validation_UnknownParcelId"));
					m_Valid = false;
				}
				else
				{
					oAssetLocation.Parcel.ParcelKey = oParcel.ParcelKey;
				}
			}
			return result;
		}
		/// <summary>
		/// Normally, this just calls the base OK rule, but the process is
		/// different if Yes to changing the assets in the sub-products.
		/// </summary>
		/// <returns>Result</returns>
		public override Result DefaultOKRule()
		{
			// This runs from the AddressLocationChanged page. OK there means Yes, copy the new
			// location to the other assets.
			Result result = Result.Success;
			
			// If the user said Yes to changing all of the assets in this sub-product address
			// search for them and then change those that should be changed.
			if (m_Command == "Change")
			{
				// Get the AddressPosition component from the component list.
				IAssetLocation oAsset = (IAssetLocation)this.CompList.GetByID(m_ASSETLOC);
				
				if (oAsset != null)
				{
					// Get a moniker for the correct asset, get the assets that match the search criteria,
					// then change the relevant properties on each of the assets found.
					string moniker = BaseClassUtil.GetAssetMonikerFromTypeCode(oAsset.AssetType.AssetType);
					IAssetCollection col = (IAssetCollection)this.NewComponent("Welririx.AssetManagement.AssetCollection");

					if (col != null)
					{
						col.AssetType = oAsset.AssetType.AssetType;
						col.Address = oAsset.Address.AddressKey;

						// The matches are all assets of this type at this address, the edited one
						// included.
						result = col.Load();

						// found assets to upgrade?
						if (col.Count > 0)
						{
							IComponent oAssetToUpdate;

							foreach (IAsset foundAsset in col)
							{
								oAssetToUpdate = this.NewComponent(moniker);
								if (oAssetToUpdate != null)
								{
									// need to load the asset to update it.
									oAssetToUpdate.SetProperty("AssetKey", foundAsset.AssetKey);
									result = oAssetToUpdate.LoadByKey();
									// Each asset has its own transaction. A failure on one asset
									// does not undo the assets already updated, and the loop goes
									// on; an asset that did not load is left as it is.
									if (result.IsSuccess && !result.IsNoDataFound)
									{
										oAssetToUpdate.SetProperty("Area.Code", oAsset.Area);
										oAssetToUpdate.SetProperty("SubArea.Code", oAsset.SubArea);
										oAssetToUpdate.SetProperty("District.Code", oAsset.District);
										oAssetToUpdate.SetProperty("Location.Code", oAsset.Location);
										oAssetToUpdate.SetProperty("MapNumber", oAsset.MapNumber);
										oAssetToUpdate.SetProperty("Parcel.ParcelKey", oAsset.Parcel.ParcelKey);
										oAssetToUpdate.SetProperty("XCoordinate", oAsset.XCoordinate);
										oAssetToUpdate.SetProperty("YCoordinate", oAsset.YCoordinate);
										oAssetToUpdate.SetProperty("ZCoordinate", oAsset.ZCoordinate);

										result = oAssetToUpdate.BeginTransaction();
										if (result.IsSuccess)
										{
											result = oAssetToUpdate.Update();
											if (result.IsSuccess)
											{
												result = oAssetToUpdate.CommitTransaction();
											}
											else
											{
												result += oAssetToUpdate.RollBackTransaction();
											}
										}
									}
								}
							}
						}
						// Close the popup window
						result += this.CloseModalView("OnAddressChangedClosed");
					}
				}
			}
			else
			{
				result = base.DefaultOKRule();
			}

			return result;
		}

		/// <summary>
		/// The rule to restore to the normal state when showing the user 
		/// the change of location answers for the first time - close all
		/// but the AddressLocationChanged.aspx page if the user says No.
		/// </summary>
		/// <returns>Result</returns>
		public override Result DefaultCancelRule()
		{
			Result result = Result.Success;
			if (m_Command == "Change")
			{
				// No means the edited asset keeps its changes and the other assets are left as
				// they are, and both windows close.
				result = this.CloseModalView("OnAddressChangedClosed");
			}
			else
			{
				result = base.DefaultCancelRule();
			}
			return result;
		}
		#endregion
		#region Methods
		/// <summary>
		/// This function initialize all web controls on the page if any.
		/// If web controls need to be initialized based on the results of
		/// InitialQuery(), InitialQuery() should first be called before
		/// performing any initializations of web controls. This way you
		/// get a chance to use the dataset to initialize controls.
		/// </summary>
		/// <returns>Result</returns>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			// if this page is the AddressLocationChanged.aspx add the asset type to the
			// text
			if (this.Page.ViewPage == "AddressLocationChanged.aspx")
			{
				Label lbl1 = (Label)this.FindControl("Label1");
				Label lbl2 = (Label)this.FindControl("Label2");
				Label lbl3 = (Label)this.FindControl("Label3");

				if (lbl1 != null)
				{
					lbl1.Text = "The asset location information has been changed. Do you want to update all ";
				}
				if (lbl2 != null)
				{
					// m_AssetTypeDesc is set in the edit InitView and is kept between requests in
					// the state settings.
					lbl2.Text = "(" + this.m_AssetTypeDesc + ")";
				}
				if (lbl3 != null)
				{
					lbl3.Text = " assets at this address with the new asset location information?";
				}
			}
			else
			{
				result += this.LoadAssetTypes();
			}

			return result;
		}

		/// <summary>
		/// Add new asset
		/// </summary>
		/// <param name="addrKey">Address Key</param>
		/// <returns>Result</returns>
		public override Result InitView(object addrKey)
		{
			Result result = Result.Success;
			m_Command = "Add";
			// addrKey must be a boxed int, or the cast throws.
			m_AddressKey = (int)addrKey;

			result = this.OpenModalWindow(this.PagePath + "/AddressPositionPopup.aspx", 640, 436, "Add an Asset Position");

			return result;
		}
		/// <summary>
		/// Edit existing asset position info - load the asset first and
		/// then test for changes after the user is done editing.
		/// </summary>
		/// <param name="assetKey">Asset Key</param>
		/// <param name="addrKey">Address Key</param>
		/// <returns>Result</returns>
		public Result InitView(object assetKey, object addrKey)
		{
			Result result = Result.Success;
			m_Command = "Edit";
			m_AssetLocationKey = (int)assetKey;
			m_AddressKey = (int)addrKey;

			IAssetLocation oAssetLocation = (IAssetLocation)this.CompList.GetByID(m_ASSETLOC);
			if (oAssetLocation != null)
			{
				oAssetLocation.AssetLocationKey = m_AssetLocationKey;
				// The original values are stored so DefaultSaveRule can tell whether the user
				// changed the location.
				result += oAssetLocation.LoadByKey();
				// save the original location info to test for change
				m_Area = oAssetLocation.Area;
				m_SubArea = oAssetLocation.SubArea;
				m_District = oAssetLocation.District;
				m_Location = oAssetLocation.Location;
				m_MapNumber = oAssetLocation.MapNumber;
				m_Parcel = oAssetLocation.Parcel.ParcelID;
				m_XCoord = oAssetLocation.XCoordinate;
				m_YCoord = oAssetLocation.YCoordinate;
				m_ZCoord = oAssetLocation.ZCoordinate;
			}
			// This line is outside the null check, so a missing component throws here.
			m_AssetTypeDesc = oAssetLocation.AssetType.Description;
			result += this.OpenModalWindow(this.PagePath + "/AddressPositionPopup.aspx", 640, 436, "Edit an Asset Position");

			return result;
		}
		
		/// <summary>
		/// Alerts the user that the address location info has been changed, goes to
		/// a page that asks if they want their changes to continue on up to the
		/// rest of the assets in the selected asset's type at the selected address.
		/// </summary>
		/// <param name="typeDesc">Asset Type Desc</param>
		/// <returns>Result</returns>
		public Result OnAddressLocationChanged(string typeDesc)	
		{
			// typeDesc is not used; the label text comes from m_AssetTypeDesc.
			return this.OpenModalWindow(this.PagePath + "/AddressLocationChanged.aspx", 500, 286, "Asset Location Information");
		}

		/// <summary>
		/// Close the change answer page, allow the user to edit again - or not
		/// </summary>
		/// <returns>Result</returns>
		public Result OnAddressChangedClosed()
		{
			return this.CloseModalView();
		}

		/// <summary>
		/// Show and enable the location fields if a type is selected.
		/// </summary>
		/// <returns>Result</returns>
		public Result OnAssetTypeSelect()
		{
			Result result = Result.Success;
			string assetType = (string)this.GetControlValue("ddbAssetType");

			// An empty value means no type is chosen, and then the four code fields are disabled.
			if (assetType!= "")
			{
				// enable the location fields since an asset type is selected
				result += this.EnableControl("ebArea", true);
				result += this.EnableControl("ebSubArea", true);
				result += this.EnableControl("ebDistrict", true);
				result += this.EnableControl("ebLocation", true);

				string refProdFam = "";
				string prodFam = "";
				int typeCode = Converter.CastToInt(assetType);
				IAssetType oAssetType = this.NewComponent<IAssetType>();
				oAssetType.AssetType = typeCode;

                IComponent component = this.NewComponent(oAssetType.ComponentMoniker);
                refProdFam = component.TablesProductFamily;

                if (oAssetType.IsSystemType())
				{
                    prodFam = component.TablesProductFamily;
					// The product family is cut to the part after its last dot to make the table
					// prefix. For example "X.Y.Water" gives "Water" and the table "WaterArea". For
					// a type that is not a system type the prefix is empty, and the table is just
					// "Area".
					prodFam = prodFam.Substring(prodFam.LastIndexOf('.') + 1);
				}
				// special case for railway products
				if (refProdFam == "AssetManagement.Railway")
				{
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebArea", "searchProdFam", refProdFam));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebArea", "searchTable", "RailArea"));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebSubArea", "searchProdFam", refProdFam));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebSubArea", "searchTable", "RailSubArea"));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebDistrict", "searchProdFam", refProdFam));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebDistrict", "searchTable", "RailDistrict"));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebLocation", "searchProdFam", refProdFam));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebLocation", "searchTable", "RailLocation"));
				}
				else
				{
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebArea", "searchProdFam", refProdFam));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebArea", "searchTable", prodFam + "Area"));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebSubArea", "searchProdFam", refProdFam));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebSubArea", "searchTable", prodFam + "SubArea"));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebDistrict", "searchProdFam", refProdFam));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebDistrict", "searchTable", prodFam + "District"));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebLocation", "searchProdFam", refProdFam));
					result += this.Page.AddCommand(new CmdSetControlAttribute("ebLocation", "searchTable", prodFam + "Location"));

				}
			}
			else
			{
				// disable the location fields since no type is selected
				result += this.EnableControl("ebArea", false);
				result += this.EnableControl("ebSubArea", false);
				result += this.EnableControl("ebDistrict", false);
				result += this.EnableControl("ebLocation", false);
			}
			return result;
		}

		/// <summary>
		/// Check the asset type to see if the user is trying to
		/// save 2 of the same asset type that is not unlimited.
		/// </summary>
		/// <param name="oAsset">Asset</param>
		/// <returns>Bool</returns>
		public bool IsDuplicateType(IAssetLocation oAsset)
		{
			Result result = Result.Success;
			bool bDup = false;
			// Create the address component
			IAssetLocation oNew = (IAssetLocation)this.NewComponent("Welririx.AssetManagement.AssetLocation");
			// copy all of the new values to this component
			result = oNew.CopyFrom(oAsset);
			// oNew is used by CopyFrom before this null check, so the check comes too late to
			// prevent a null use.
			if (result.IsSuccess && oNew != null)
			{
				int key = oAsset.AssetLocationKey;

				// load the current new asset - by type and address
				result = oNew.LoadByID();
				// if found - key should change to the new asset's key
				// if the keys are different, this is a duplicate of an exisitng asset.
				if (result.IsSuccess && !result.IsNoDataFound)
				{
					// default SELECT key is 1, not pretty.
					if (oNew.AssetLocationKey > 1 && oNew.AssetLocationKey != key)
					{
						bDup = true;
					}
				}
			}

			return bDup;
		}
		#region Private Methods
		private Result LoadAssetTypes()
		{
			Result result = Result.Success;
			IAssetTypeCollection col = this.NewComponent<IAssetTypeCollection>();
			if (col != null)
			{
				// bind the DDB
				DropDownBox oDDB = (DropDownBox)this.FindControl("ddbAssetType");
				if (oDDB != null)
				{
					result += col.Load();
					// Fill the DDB list with their description, but set the value to
					// the keys to be set in the address position component.
					foreach (IAssetType oType in col)
					{
						// Only show singleInstance, installable types
						// (no OdometerReading)and make sure the user has
						// purchased the license feature for each one.
						if (oType.HasPurchasedLicenseFamily() && oType.Class == AssetTypeClass.SingleInstance &&
							oType.IsInstallable())
						{
							DropDownItem ddbItem = new DropDownItem(oType.Description, oType.AssetType.ToString(), "");
							oDDB.AddItem(ddbItem);
						}
					}
					// Sort in alphabetical order
					oDDB.Items.Sort();
					IAssetLocation oAsset = (IAssetLocation)this.CompList.GetByID(m_ASSETLOC);
					// We are setting the values to the Ddb in the AddEdtPopup Applet
					if (oAsset != null && oAsset.AssetType.AssetType > 1)
					{
						oDDB.SelectedValue = oAsset.AssetType.AssetType.ToString();
					}
					// This runs after the preselection so that the fields are enabled to match the
					// type that was restored.
					result = this.OnAssetTypeSelect();
				}
			}

			return result;
		}
		private Result ValidateRelationships()
		{
			Result result = Result.Success;
			string refPrefix = "";
			string assetType = (string)this.GetControlValue("ddbAssetType");
			if (assetType != "")
			{
				int typeCode = Converter.CastToInt(assetType);
				IAssetType oAssetType = this.NewComponent<IAssetType>();
				oAssetType.AssetType = typeCode;

                IComponent component = this.NewComponent(oAssetType.ComponentMoniker);
                string refProdFam = component.TablesProductFamily;

                if (oAssetType.IsSystemType() || refProdFam == "AssetManagement.Railway")
				{
					// special case for railway products
					if (refProdFam == "AssetManagement.Railway")
					{
						// The prefixes must match those set in OnAssetTypeSelect so that each code
						// is checked against the same table it was picked from.
						refPrefix = "Rail";
					}
					else
					{
						refPrefix = refProdFam.Substring(refProdFam.LastIndexOf('.') + 1);
					}
				}

				// The first result is assigned and the rest are added, so every field is checked
				// and every error message is shown.
				result = this.ValidateItem(refProdFam, "ebArea", refPrefix + "Area");
				result += this.ValidateItem(refProdFam, "ebSubArea", refPrefix + "SubArea");
				result += this.ValidateItem(refProdFam, "ebDistrict", refPrefix + "District");
				result += this.ValidateItem(refProdFam, "ebLocation", refPrefix + "Location");
			}
			else
			{
				result = this.SetValidationMessage("ddbAssetType", "Asset Type is required");
				m_Valid = false;
			}

			return result;
		}

		private Result ValidateItem(string productFam, string controlName, string bindSuffix)
		{
			Result result = Result.Success;
			object oCodeValue = this.GetControlValue(controlName);

			// An empty code is allowed and is not checked. A null control value would throw.
			if (oCodeValue.ToString().Length > 0)
			{
				// The component moniker is built from the family and the table, for example
				// "Welririx.AssetManagement.Railway.RailArea".
				IComponentCode oCode = (IComponentCode)ServerApplication.NewComponent("Welririx." + productFam + "." +
					bindSuffix, this.CurrentUser);

				oCode.Code = oCodeValue.ToString();
				result = oCode.LoadByKey();

				// Only a lookup that ran and found no row marks the code invalid. A failed lookup
				// returns its own error.
				if (result.IsSuccess && result.IsNoDataFound)
				{
					m_Valid = false;
					result = this.SetValidationMessage(controlName, "Invalid " + bindSuffix);
				}
			}
			return result;
		}
		#endregion

		#endregion
		#region State Settings
		/// <summary>
		/// restore state variables
		/// </summary>
		/// <returns>Result</returns>
		protected override Result RetrieveStateSettings()
		{
			Result result = base.RetrieveStateSettings();
			// The casts to int and double throw if a value was never saved, so the save and read
			// lists must stay the same.
			m_Command = (string)this.GetStateValue("_Command");
			m_AssetLocationKey = (int)this.GetStateValue("_AssetLocKey");
			m_AddressKey = (int)this.GetStateValue("_AddressKey");
			m_Area = (string)this.GetStateValue("_Area");
			m_AssetTypeDesc = (string)this.GetStateValue("_AssetTypeDesc");
			m_SubArea = (string)this.GetStateValue("_SubArea");
			m_District = (string)this.GetStateValue("_District");
			m_Location = (string)this.GetStateValue("_Location");
			m_MapNumber = (string)this.GetStateValue("_MapNumber");
			m_Parcel = (string)this.GetStateValue("_Parcel");
			m_XCoord = (double)this.GetStateValue("_XCoord");
			m_YCoord = (double)this.GetStateValue("_YCoord");
			m_ZCoord = (double)this.GetStateValue("_ZCoord");

			return result;
		}

		/// <summary>
		/// saves the applet state variables
		/// </summary>
		/// <remarks>This method always saves control values</remarks>
		/// <param name="final">indicates whether this is the last time state is being saved</param>
		protected override void SaveStateSettings(bool final)
		{
			base.SaveStateSettings(final);
			this.SaveStateValue("_Command", m_Command);
			this.SaveStateValue("_AssetLocKey", m_AssetLocationKey);
			this.SaveStateValue("_AddressKey", m_AddressKey);
			this.SaveStateValue("_Area", m_Area);
			this.SaveStateValue("_AssetTypeDesc", m_AssetTypeDesc);
			this.SaveStateValue("_SubArea", m_SubArea);
			this.SaveStateValue("_District", m_District);
			this.SaveStateValue("_Location", m_Location);
			this.SaveStateValue("_MapNumber", m_MapNumber);
			this.SaveStateValue("_Parcel", m_Parcel);
			this.SaveStateValue("_XCoord", m_XCoord);
			this.SaveStateValue("_YCoord", m_YCoord);
			this.SaveStateValue("_ZCoord", m_ZCoord);
		}

		/// <summary>
		/// Cleans up state settings.
		/// </summary>
		protected override void CleanUpStateSettings()
		{
			// We want to call the base CleanUp first because it will clean up the
			// AutoSaveKey state variables that we also want to clean up.
			base.CleanUpStateSettings();
			// The keys cleared here must match the keys in SaveStateSettings, or old values carry
			// over to the next time the popup opens.
			this.ClearStateValue("_Command");
			this.ClearStateValue("_AssetLocKey");
			this.ClearStateValue("_AddressKey");
			this.ClearStateValue("_Area");
			this.ClearStateValue("_AssetTypeDesc");
			this.ClearStateValue("_SubArea");
			this.ClearStateValue("_District");
			this.ClearStateValue("_Location");
			this.ClearStateValue("_MapNumber");
			this.ClearStateValue("_Parcel");
			this.ClearStateValue("_XCoord");
			this.ClearStateValue("_YCoord");
			this.ClearStateValue("_ZCoord");
		}
		#endregion
	}
}
