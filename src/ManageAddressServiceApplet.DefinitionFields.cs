/*
 * Builds the garbage-field and quantity-field parts of an address service's services tab at run
 * time. Each section method creates a field collection filtered by the service's service options
 * key and loads it. If there are records, it swaps a user control into the shared view slot,
 * clears that control's group area, sizes columns with a length helper and passes a DynamicGUI
 * over the area to a field renderer. The field renderers add a title group area and a horizontal
 * group area per field, then load that field's items and hand them to an item renderer. Every step
 * adds to one running Result, and on failure a critical result is appended and the loop stops, so
 * callers get the combined Result rather than an exception.
 */
using System; 
using System.ComponentModel; 
using System.Web; 
using System.Web.SessionState; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.HtmlControls;
using Welririx; 
using Welririx.Core; 
using Welririx.Property; 
using Welririx.UI; 
using Welririx.UI.Web; 
using Welririx.UI.Web.Controls;
using Welririx.Core.Business;
using Welririx.Billing;

namespace Welririx.Property
{
	/// <summary>
	/// Class ManageAddressServiceApplet.
	/// </summary>
	public partial class ManageAddressServiceApplet : Welririx.UI.Web.InfoViewerApplet
	{
		/// <summary>
		/// Renders the Garbage Fields on the services tab.
		/// </summary>
		/// <param name="p_dgAddressServices">The address services.</param>
		/// <param name="p_objGarbageFields">The garbage fields.</param>
		/// <param name="p_iGarbageFieldLength">Garbage field length.</param>
		/// <param name="p_iGarbageItemLength">Length of the garbage item.</param>
		/// <param name="p_objAddressService">The AddressService object used to pull the AddressServiceKey.</param>
		private Result RenderGarbageField(DynamicGUI p_dgAddressServices, IGarbageFieldCollection p_objGarbageFields, int p_iGarbageFieldLength, int p_iGarbageItemLength, IAddressService p_objAddressService)
		{
			// Result is built up with += from every DynamicGUI and component call below, so one
			// failure anywhere keeps IsSuccess false through to the return.
			Result Result = Result.Success;
			// iBlank is never changed, so every field title template gets the same row argument
			// and only the column and the group area tell them apart.
			int iBlank = NullDefault.IntDefault;
			int x = 1;
			int y = NullDefault.IntDefault;

			// Each field gets two sibling group areas under the default parent:
			// "gaGarbageFieldT<key>" for its title and "gaGarbageField<key>" for its contents and
			// items. The key suffix keeps control ids unique across fields.
			foreach (IGarbageField objGarbageField in p_objGarbageFields)
			{
				// Stops before building the next field once an earlier field has failed, so a
				// failed Result is never drawn over.
				if (!Result.IsSuccess)
				{
					break;
				}
				// Column and row counters are reset for each field because each field lays out its
				// contents in its own group area.
				x=1;
				y = NullDefault.IntDefault;
				
				string strGarbageFieldKey = Converter.CastToString(objGarbageField.GarbageFieldKey);
				// DynamicGUI adds controls under its current parent, so the parent is reset to the
				// root before each new title group area is added; otherwise it would nest inside
				// the previous field's area.
				p_dgAddressServices.SetToDefaultParent();
				GroupArea gaGarbageFieldT = new GroupArea();
				gaGarbageFieldT.ID = "gaGarbageFieldT" + strGarbageFieldKey;
				Result += p_dgAddressServices.AddGroupArea(gaGarbageFieldT);
				if (Result.IsSuccess)
				{
					p_dgAddressServices.SetParent("gaGarbageFieldT" + strGarbageFieldKey);

					// The template width is the longest field length from GetLengthForGarbageField
					// times 8. For example, a length of 20 gives 160.
					Result += p_dgAddressServices.AddTextTemplate("ttGarbageField" + strGarbageFieldKey, "{img:BulletImage.gif}{0}", p_iGarbageFieldLength*8, false, x, iBlank);

					if (Result.IsSuccess)
					{
						p_dgAddressServices.SetParent("ttGarbageField" + strGarbageFieldKey);
						// A field with no description shows only its title. Otherwise the label
						// reads "Title - Description", and the same text is passed again as the
						// label's final text argument.
						if (objGarbageField.Description.Equals(NullDefault.StringDefault))
						{
							Result += p_dgAddressServices.AddLabel("lblGarbageField" + strGarbageFieldKey, objGarbageField.Title, NullDefault.StringDefault, false,
								DynamicGUI.ControlAlignment.LEFT, false, NullDefault.IntDefault, objGarbageField.Title, true);
						}
						else
						{
							Result += p_dgAddressServices.AddLabel("lblGarbageField" + strGarbageFieldKey, objGarbageField.Title + " - " + objGarbageField.Description, NullDefault.StringDefault, false,
								DynamicGUI.ControlAlignment.LEFT, false, NullDefault.IntDefault, objGarbageField.Title + " - " + objGarbageField.Description , true);
						}

						if (Result.IsSuccess)
						{
							x = x + 1;
							p_dgAddressServices.SetToDefaultParent();
							// The contents area lays out horizontally with indentation, so the
							// contents line and each item's capacity, edit box and range label sit
							// side by side in columns.
							GroupArea gaGarbageField = new GroupArea();
							gaGarbageField.ID = "gaGarbageField" + strGarbageFieldKey;
							gaGarbageField.IndentAutoLayout = true;
							gaGarbageField.LayoutStyle = GroupArea.AutoLayoutStyle.HORIZONTAL;
							gaGarbageField.FollowsBottomEdge = false;
							Result += p_dgAddressServices.AddGroupArea(gaGarbageField);
							if (Result.IsSuccess)
							{
								// The parent must be this field's horizontal area before items are
								// loaded, because both the contents template and RenderGarbageitem
								// add controls relative to it.
								p_dgAddressServices.SetParent("gaGarbageField" + strGarbageFieldKey);
                                //Sets restriction to be only able to retrieve valid records from GarbageItems table.
								IGarbageItemCollection objGarbageItems = NewComponent(m_GARBAGEITEMSMoniker, CurrentUser) as IGarbageItemCollection;
								
								if (objGarbageItems != null)
								{
									// Filtering by GarbageFieldKey before Load means the
									// collection holds only this field's items.
									objGarbageItems.GarbageField = objGarbageField.GarbageFieldKey;
									Result += objGarbageItems.Load();
									if (Result.IsSuccess)
									{
										// A field with no items gets no contents line and no
										// items, and the loop moves on to the next field with
										// Result still successful.
										if (objGarbageItems.Count > 0)
										{
											int iContentColumn = 2;
											// The width is sized to the "Contents - " label: 11
											// characters plus the contents text, times 9. For
											// example, contents "Refuse" gives (11 + 6) × 9 = 153.
											// The template goes in column 2 at row y.
											Result += p_dgAddressServices.AddTextTemplate("ttGarbageFieldContent" + strGarbageFieldKey, "{img:Billing\\Account\\ServiceApplet\\Bullet2.gif} {0}", (("Contents - ".Length + objGarbageField.Contents.Length) * 9), false, iContentColumn, y);
											if (Result.IsSuccess)
											{
												p_dgAddressServices.SetParent("ttGarbageFieldContent" + strGarbageFieldKey);
												Result += p_dgAddressServices.AddLabel("lblGarbageFieldContent" + strGarbageFieldKey, "Contents - " + objGarbageField.Contents, NullDefault.StringDefault, false,
													DynamicGUI.ControlAlignment.LEFT, false, NullDefault.IntDefault, objGarbageField.Contents , true);

												if (Result.IsSuccess)
												{
													// y is bumped so the item rows begin one row below
													// the contents line. The parent is then set back to
													// the field's horizontal area, because the label
													// above left it on the contents template.
													y = y + 1;
													p_dgAddressServices.SetParent("gaGarbageField" + strGarbageFieldKey);
													Result += RenderGarbageitem(p_dgAddressServices, objGarbageItems, objGarbageField, p_iGarbageItemLength, y, p_objAddressService);
													if (Result.IsSuccess)
													{
														// This ends a successful field and goes on to the
														// next one. Every failure branch below instead
														// appends a critical result naming the step and
														// breaks out of the loop.
														continue;
													}
													else
													{
														Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
															"Unable to render Garbageitem object in RenderGarbageField().");
														break;
													}
												}
												else
												{
													Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
														"Unable to add Label object in RenderGarbageField().");
													break;
												}
											}
											else
											{
												Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
													"Unable to add TextTemplate object ttGarbageFieldContent" + strGarbageFieldKey + " in RenderGarbageField().");
												break;
											}

										}
									}
									else
									{
										Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
											"Unable to Load GarbageItems in RenderGarbageField().");
										break;
									}
								}
								else // objGarbageItems == null
								{
									Result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Critical,
										"Unable to create GarbageItemCollection object in RenderGarbageField().");
									break;
								}
							}
							else // Result.IsSuccess == False
							{
								Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
									"Unable to add GroupArea gaGarbageField in RenderGarbageField().");
								break;
							}
						}
						else
						{
							Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
								"Unable to add Label object in RenderGarbageField().");
							break;
						}
					}
					else
					{
						Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
							"Unable to add TextTemplate object in RenderGarbageField().");
						break;
					}
				}
				else
				{
					Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
						"Unable to add GroupArea object in RenderGarbageField().");
					break;
				}
			}
			// The returned Result includes the results of every field drawn before any failure.
			return Result;
		}

		/// <summary>
		/// Builds the interface for retrieving and saving GarbageFields to the AddressGarbageFields table.
		/// </summary>
		/// <param name="p_objAddressService">The AddressService object used for getting the AddressServiceKey.</param>
		private Result RenderGarbageFieldsSection(IAddressService p_objAddressService)
		{
			// Entry point for the garbage section. It writes into the same view slot and group
			// area as RenderQtyFieldsSection, retitled to "GARBAGE FIELDS".
			Result Result = Result.Success;

			//Sets restriction to only be able to retrieve records associated with ServiceOptionsKey from GarbageFields table.
			IGarbageFieldCollection objGarbageFields = NewComponent(m_GARBAGEFIELDSMoniker, CurrentUser) as IGarbageFieldCollection;
			
			if (objGarbageFields != null)
			{
				// Only garbage fields for this address service's service options are loaded.
				objGarbageFields.ServiceOptions = p_objAddressService.ServiceOptions.ServiceOptionsKey;
				Result += objGarbageFields.Load();
				if (Result.IsSuccess)
				{
					// The positions user control is swapped in only when there is at least one
					// field to show.
					if (objGarbageFields.Count > 0)
					{
						// This path joins PagePath and the page with "/", while the blank-page
						// swap below appends its page to PagePath directly.
						Result += SwapView(m_UCCQUANTITYGARBAGEField, PagePath + "/" + m_ADDRESSQTYGARBAGESERVICEPOSFIELDSPage);
		
						if (Result.IsSuccess)
						{
							GroupArea QtyGarbageFieldControl = FindControl(m_QTYGARBAGESERVICEPOSFIELDGroupArea) as GroupArea;
							if (QtyGarbageFieldControl != null)
							{
								int iGarbageItemLength = NullDefault.IntDefault;
								int iGarbageFieldLength = NullDefault.IntDefault;
								QtyGarbageFieldControl.Title = "GARBAGE FIELDS";
								QtyGarbageFieldControl.IconUrl = "Billing\\Account\\ServiceApplet\\32x32_GarbageFields.gif";
								// Existing controls in the shared group area are cleared, so
								// anything drawn there earlier in this pass is discarded and this
								// section's controls replace it.
								QtyGarbageFieldControl.Controls.Clear();
								DynamicGUI dgFields = new DynamicGUI(QtyGarbageFieldControl);
								dgFields.SetToDefaultParent();

								// Both lengths start at NullDefault.IntDefault and are filled by
								// reference from the loaded fields. The field renderer multiplies
								// them into pixel widths.
								Result += GetLengthForGarbageField(objGarbageFields, ref iGarbageFieldLength, 
									ref iGarbageItemLength);
								if (Result.IsSuccess)
								{
									Result += RenderGarbageField(dgFields, objGarbageFields, iGarbageFieldLength, 
										iGarbageItemLength, p_objAddressService);
								}
							}
							else // QtyGarbageFieldControl == null
							{
								Result += new Result(this, AppletResultCodes.NULLControl, ResultSeverity.Critical,
									"Null control gaQtyGarbageServicePosField in RenderGarbageFieldsSection().");
							}
						}
						else // Result.IsSuccess == False
						{
							Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
								"Unable to Swap AddressQtyGarbageServicePosFields.ascx page in RenderGarbageFieldsSection().");
						}
					}
					else // objGarbageFields.Count = 0
					{
						// With no fields, the blank page is swapped in only when AddressServiceKey
						// is 1 or less. For higher keys the view slot is left as it is.
						if (p_objAddressService.AddressServiceKey <= 1)
						{
							Result += SwapView(m_UCCQUANTITYGARBAGEField, PagePath + m_ADDRESSSERVICEBLANKPage);
						}
					}
				}
				else // Result.IsSuccess == False
				{
					Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
						"Unable to load GarbageFields in RenderGarbageFieldsSection().");
				}
			}
			else // objGarbageFields == null
			{
				Result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Critical,
					"Unable to create GarbageFields object in RenderGarbageFieldsSection().");
			}
			// Each failure branch adds a critical result with a message naming the step, and the
			// method returns the combined Result.
			return Result;
		}
		
		/// <summary>
		/// Builds the interface for Garbageitems.
		/// </summary>
		/// <param name="p_dgAddrTmpltServices">The p_dg addr templt services.</param>
		/// <param name="p_objGarbageItems">The GarbageItems.</param>
		/// <param name="p_objGarbageField">The GarbageField.</param>
		/// <param name="p_iGarbageItemLength">Length of the garbage item.</param>
		/// <param name="p_iGarbageItemCtrlRowPosition">The garbageItem CtrlRowPosition</param>
		/// <param name="p_objAddressService">The p_obj address service.</param>
		private Result RenderGarbageitem(DynamicGUI p_dgAddrTmpltServices,
			IGarbageItemCollection p_objGarbageItems, IGarbageField p_objGarbageField,
			int p_iGarbageItemLength, int p_iGarbageItemCtrlRowPosition,
			IAddressService p_objAddressService)
		{
			Result Result = Result.Success;
			// Items use columns 2 to 4: capacity in 2, quantity edit box in 3, and the red min-max
			// range label in 4. Column 1 is left to the field title.
			int colPosition = 2;

			/** If there are no AddressGarbageFields for the selected address, 
			 * create them. **/
			IAddressGarbageField objAddressGarbageField = NewComponent(m_ADDRESSGARBAGEFIELDMoniker, CurrentUser) as IAddressGarbageField;
			// SetAddressGarbageFields is run with the new address garbage field before any item is
			// drawn. Each edit box below is tied to this same object, and new address items are
			// added to its AddressGarbageItems.
			if (objAddressGarbageField != null)
			{
				Result += SetAddressGarbageFields(p_objAddressService, objAddressGarbageField,
					p_objGarbageField.GarbageFieldKey);
			}
			else // objAddressGarbageFields == null)
			{
				Result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Critical,
					"Unable to create AddressGarbageFieldobject in RenderGarbageitem().");
			}

			// Items are drawn only when the address garbage field was created and set up
			// successfully.
			if (Result.IsSuccess)
			{
				foreach (IGarbageItem objGarbageItem in p_objGarbageItems)
				{
					// The column goes back to 2 at the start of each item because each item takes
					// its own row.
					colPosition = 2;
					string strReqField = NullDefault.StringDefault;

					string strGarbageItemKey = Converter.CastToString(objGarbageItem.GarbageItemKey);

					p_dgAddrTmpltServices.SetParent("gaGarbageField"
						+ Converter.CastToString(p_objGarbageField.GarbageFieldKey));

					// The item width is raised to at least the length of the "Contents - " line.
					// Since the parameter is a copy, the wider value carries over to later items
					// in this call but not back to the caller.
					if (("Contents - ".Length + p_objGarbageField.Contents.Length) > p_iGarbageItemLength)
					{
						p_iGarbageItemLength = ("Contents - ".Length + p_objGarbageField.Contents.Length);
					}
					// The capacity template is as wide as the item length times 8, in column 2 on
					// the current row. For example, a length of 17 gives 136.
					Result += p_dgAddrTmpltServices.AddTextTemplate("ttGarbageItem" + strGarbageItemKey,
					 "{img:Billing\\Account\\ServiceApplet\\Bullet2.gif} {0}", p_iGarbageItemLength * 8, false, colPosition, p_iGarbageItemCtrlRowPosition);

					if (Result.IsSuccess)
					{
						p_dgAddrTmpltServices.SetParent("ttGarbageItem" + strGarbageItemKey);
						// The label shows the capacity and its unit joined by a space, for example
						// "96 Gallons", and the same text is passed again as its final text
						// argument.
						Result += p_dgAddrTmpltServices.AddLabel("lblGarbageItem" + strGarbageItemKey,
							Converter.CastToString(objGarbageItem.Capacity) + " "
							+ objGarbageItem.CapacityUOM, NullDefault.StringDefault, false,
							DynamicGUI.ControlAlignment.LEFT, false, NullDefault.IntDefault,
							Converter.CastToString(objGarbageItem.Capacity) + " "
							+ objGarbageItem.CapacityUOM, true);

					}

					colPosition = colPosition + 1;
					// The parent is set back to the field's horizontal area after the capacity
					// label, so the edit box and range label are added as its siblings in the row.
					p_dgAddrTmpltServices.SetParent("gaGarbageField"
						+ Converter.CastToString(p_objGarbageField.GarbageFieldKey));
					string strMaxValue, strMinValue;
					// A maximum quantity of 0 becomes an edit-box upper limit of "9999". For
					// example, min 1 and max 0 give an allowed range of 1 to 9999 in the box.
					strMaxValue = Converter.CastToString(objGarbageItem.MaximumQuantity) == "0" ? "9999" : Converter.CastToString(objGarbageItem.MaximumQuantity);
					strMinValue = Converter.CastToString(objGarbageItem.MinimumQuantity);

					// Address service keys above 1 take a stored quantity from
					// GetAddressGarbageItemValue for this item, field and service. Keys of 1 or
					// less use the item's default quantity instead.
					if (p_objAddressService.AddressServiceKey > 1)
					{
						int iQuantityAtAddress = NullDefault.IntDefault;
						Result += GetAddressGarbageItemValue(objGarbageItem.GarbageItemKey,
							ref iQuantityAtAddress, objAddressGarbageField, p_objGarbageField.GarbageFieldKey,
                            p_objAddressService);

						if (Result.IsSuccess)
						{
							// The edit box id is "ebGarbageItemQtyAtAddress" plus the item key, so
							// each item's box is unique. It is bound to the address garbage item
							// moniker and "AddressQtyItem.QuantityAtAddress", with a non-negative
							// integer format and the min/max limits above.
							Result += p_dgAddrTmpltServices.AddEditBox("ebGarbageItemQtyAtAddress"
                                + Converter.CastToString(objGarbageItem.GarbageItemKey),
								Converter.CastToString(iQuantityAtAddress), false, 4, 
								m_ADDRESSGARBAGEITEMMoniker, "AddressQtyItem.QuantityAtAddress",
								EditBox.TextFormats.IntegerNN, true, true, 50, strMaxValue,
                                strMinValue, NullDefault.StringDefault, NullDefault.StringDefault,
                                NullDefault.StringDefault, NullDefault.StringDefault, 1,
                                false, 0, colPosition, p_iGarbageItemCtrlRowPosition);
						}
					}
					else
					{
						// Same edit box as the stored-quantity branch, but prefilled with the
						// item's DefaultQuantity.
						Result += p_dgAddrTmpltServices.AddEditBox("ebGarbageItemQtyAtAddress"
							 + Converter.CastToString(objGarbageItem.GarbageItemKey),
							Converter.CastToString(objGarbageItem.DefaultQuantity), false, 4, 
							m_ADDRESSGARBAGEITEMMoniker, "AddressQtyItem.QuantityAtAddress",
							EditBox.TextFormats.IntegerNN, true, true,
                            50, strMaxValue, strMinValue, NullDefault.StringDefault,
							NullDefault.StringDefault, NullDefault.StringDefault,
							NullDefault.StringDefault, 1, false,0, colPosition, 
							p_iGarbageItemCtrlRowPosition);

						if (Result.IsSuccess)
						{
							// On the default-quantity path, a new address garbage item is keyed to
							// this item and address service and added to the address garbage
							// field. If component creation returns null, the item is skipped
							// without adding a result.
							IAddressGarbageItem objAddressGarbageItem = NewComponent(m_ADDRESSGARBAGEITEMMoniker, CurrentUser) as IAddressGarbageItem;
							if (objAddressGarbageItem != null)
							{
								objAddressGarbageItem.GarbageItem.GarbageItemKey = objGarbageItem.GarbageItemKey;
								objAddressGarbageItem.AddressService.AddressServiceKey = p_objAddressService.AddressServiceKey;
								Result += objAddressGarbageField.AddressGarbageItems.Add(objAddressGarbageItem);
							}
						}
					}

					// The range label and the next row are added only while Result is still
					// successful, so a failed item does not move the row counter on.
					if (Result.IsSuccess)
					{
						colPosition = colPosition + 1;
						// A maximum of 0 shows as "?" in the range label, while the edit box
						// itself uses 9999.
						if (objGarbageItem.MaximumQuantity == 0)
						{
							strReqField = "?";
						}
						else
						{
							strReqField = Converter.CastToString(objGarbageItem.MaximumQuantity);
						}
						p_dgAddrTmpltServices.SetParent("gaGarbageField"
							+ Converter.CastToString(p_objGarbageField.GarbageFieldKey));
						// Draws the allowed range in red beside the edit box, for example "(1-?)"
						// or "(0-4)", in column 4 on the same row.
						Result = Result + p_dgAddrTmpltServices.AddLabel("lblGarbageItemField"
							+ strGarbageItemKey, "<font color=red>("
							+ Converter.CastToString(objGarbageItem.MinimumQuantity) + "-" + strReqField
							+ ")</font>", true, NullDefault.StringDefault,
							NullDefault.StringDefault, true, 50, colPosition,
							p_iGarbageItemCtrlRowPosition);
						// Each item gets its own row; the row counter is a local copy, so the
						// caller's row value does not change.
						p_iGarbageItemCtrlRowPosition++;
					}
				}
			}
			// The Result includes the address-field setup and every item drawn, up to the first
			// failure that stopped the range labels.
			return Result;
		}

        /// <summary>
		/// Builds the interface for retrieving and saving quantity fields to the AddressQtyFields table.
		/// </summary>
		/// <param name="p_objAddressService">The address service.</param>
		private Result RenderQtyFieldsSection(IAddressService p_objAddressService)
		{
			// This mirrors RenderGarbageFieldsSection but for quantity fields. It uses the same
			// view slot and group area, retitled "QUANTITY FIELDS", and clears whatever that area
			// held before.
			Result Result = Result.Success;

			//Sets restriction to only be able to retrieve records associated with ServiceOptionsKey from QuantityFields table.
			IQuantityFieldCollection objQuantityFields = NewComponent(m_QUANTITYFIELDSMoniker, CurrentUser) as IQuantityFieldCollection;
			if (objQuantityFields != null)
			{
				// Only quantity fields for this address service's service options are loaded.
				objQuantityFields.ServiceOptions = p_objAddressService.ServiceOptions.ServiceOptionsKey;
				Result += objQuantityFields.Load();
				if (Result.IsSuccess)
				{
					if (objQuantityFields.Count > 0)
					{
						// The positions user control is swapped in only when at least one quantity
						// field exists.
						Result += SwapView(m_UCCQUANTITYGARBAGEField, PagePath + "/" + m_ADDRESSQTYGARBAGESERVICEPOSFIELDSPage);

						if (Result.IsSuccess)
						{
							GroupArea QtyGarbageFieldControl = FindControl(m_QTYGARBAGESERVICEPOSFIELDGroupArea) as GroupArea;
							if (QtyGarbageFieldControl != null)
							{
								int iQuantityItemLength = NullDefault.IntDefault;
								int iQtyFieldLength = NullDefault.IntDefault;
								// The starting row for quantity field titles is
								// NullDefault.IntDefault and is passed unchanged to
								// RenderQuantityField.
								int iQtyFieldCtrlRowPosition = NullDefault.IntDefault;
								QtyGarbageFieldControl.Title = "QUANTITY FIELDS";
								QtyGarbageFieldControl.IconUrl = "Billing\\Account\\ServiceApplet\\32x32_QuantityFields.gif";
								// Clearing here discards anything already drawn in the shared
								// group area, including garbage-field controls from earlier in the
								// same pass.
								QtyGarbageFieldControl.Controls.Clear();
								DynamicGUI dgFields = new DynamicGUI(QtyGarbageFieldControl);
								dgFields.SetToDefaultParent();
								// Field and item lengths are filled by reference before rendering,
								// so column widths match the longest entries.
								Result += GetLengthForQuantityField(objQuantityFields, ref iQtyFieldLength, 
									ref iQuantityItemLength);
								if (Result.IsSuccess)
								{
									Result += RenderQuantityField(dgFields, objQuantityFields, iQtyFieldLength, 
										iQtyFieldCtrlRowPosition, iQuantityItemLength, p_objAddressService);
								}
							}
							else // QtyGarbageFieldControl == null
							{
								Result += new Result(this, AppletResultCodes.NULLControl, ResultSeverity.Critical,
									"Null Control gaQtyGarbageServicePosField in RenderQtyFieldsSection().");
							}
						}
						else // Result.IsSuccess == False
						{
							Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
								"Unable to swap AddressQtyGarbageServicePosFields.ascx page in RenderQtyFieldsSection().");
						}
					}
					else // objQuantityFields.Count == 0
					{
						// With no quantity fields, the blank page is swapped in only when
						// AddressServiceKey is 1 or less. Otherwise the view slot is left
						// unchanged.
						if (p_objAddressService.AddressServiceKey <= 1)
						{
							Result += SwapView(m_UCCQUANTITYGARBAGEField, PagePath + m_ADDRESSSERVICEBLANKPage);
						}
					}
				}
				else // Result.IsSuccess == False
				{
					Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
						"Unable to load Quantity Fields in RenderQtyFieldsSection().");
				}
			}
			else // objQuantityFields == null
			{
				Result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Critical,
					"Unable to create QuantityFieldCollection objrct in RenderQtyFieldsSection().");
			}
			return Result;
		}

        /// <summary>
		/// Builds the interface for QuantityField.
		/// </summary>
		/// <param name="p_dgAddrTmpltServices">The DynamicGUI object used to dynamicly build the page.</param>
		/// <param name="p_objQuantityFields">The QuantityFields used to add quantity field to the application.</param>
		/// <param name="p_iQtyFieldLength">Length of the quantity field.</param>
		/// <param name="p_iQtyFieldCtrlRowPosition">The QtyField Control Row Position that determines the location on the service page that quantity fields are to be displayed.</param>
		/// <param name="p_iQtyItemLength">Length of the quantity item.</param>
		/// <param name="p_objAddressService">The AddressService object used to pull the AddressServiceKey.</param>
		private Result RenderQuantityField(DynamicGUI p_dgAddrTmpltServices, IQuantityFieldCollection p_objQuantityFields, int p_iQtyFieldLength,
			int p_iQtyFieldCtrlRowPosition, int p_iQtyItemLength, IAddressService p_objAddressService)
		{
			Result Result = Result.Success;
			// x starts at column 1 for the field title. y is the row passed to RenderQuantityItems
			// and is never incremented here, unlike the garbage renderer, because quantity fields
			// have no contents line.
			int x = 1;
			int y = NullDefault.IntDefault;

			foreach (IQuantityField objQuantityField in p_objQuantityFields)
			{
				// Stops before the next field once any earlier step has failed.
				if (!Result.IsSuccess)
				{
					break;
				}
				x=1;
				y = NullDefault.IntDefault;
				
				string strQuantityFieldKey = Converter.CastToString(objQuantityField.QuantityFieldKey);
				// The title group area is created before the parent is reset. The reset still
				// comes before AddGroupArea, so the area lands under the default parent.
				GroupArea gaQuantityFieldT = new GroupArea();
				gaQuantityFieldT.ID = "gaQtyFieldT" + strQuantityFieldKey;
				p_dgAddrTmpltServices.SetToDefaultParent();
				Result += p_dgAddrTmpltServices.AddGroupArea(gaQuantityFieldT);
				if (Result.IsSuccess)
				{
					p_dgAddrTmpltServices.SetParent("gaQtyFieldT" + strQuantityFieldKey);

					// The quantity title width uses a factor of 9, where garbage titles use 8. For
					// example, a length of 20 gives 180. The row is the caller's row position
					// rather than a fixed blank value.
					Result += p_dgAddrTmpltServices.AddTextTemplate("ttQtyField" + strQuantityFieldKey, "{img:BulletImage.gif}{0}", p_iQtyFieldLength*9, false, x, p_iQtyFieldCtrlRowPosition);

					if (Result.IsSuccess)
					{
						p_dgAddrTmpltServices.SetParent("ttQtyField" + strQuantityFieldKey);
						// A quantity field with no description shows only its title. Otherwise it
						// shows "Title - Description".
						if (objQuantityField.Description.Equals(NullDefault.StringDefault))
						{
							Result += p_dgAddrTmpltServices.AddLabel("lblQtyField" + strQuantityFieldKey, objQuantityField.Title, NullDefault.StringDefault, false,
								DynamicGUI.ControlAlignment.LEFT, false, NullDefault.IntDefault, objQuantityField.Title, true);
						}
						else
						{
							Result += p_dgAddrTmpltServices.AddLabel("lblQtyField" + strQuantityFieldKey, objQuantityField.Title + " - " + objQuantityField.Description, NullDefault.StringDefault, false,
								DynamicGUI.ControlAlignment.LEFT, false, 0, objQuantityField.Title + " - " + objQuantityField.Description , true);
						}

						if (Result.IsSuccess)
						{
							x = x + 1;
							// Horizontal, indented group area for this field's items. Its id
							// "gaQtyField<key>" is the parent RenderQuantityItems is expected to
							// add under, and the key string is passed along with it.
							GroupArea gaQuantityField = new GroupArea();
							gaQuantityField.ID = "gaQtyField" + strQuantityFieldKey;
							gaQuantityField.IndentAutoLayout = true;
							gaQuantityField.LayoutStyle = GroupArea.AutoLayoutStyle.HORIZONTAL;
							p_dgAddrTmpltServices.SetToDefaultParent();
							Result += p_dgAddrTmpltServices.AddGroupArea(gaQuantityField);
							if (Result.IsSuccess)
							{
								p_dgAddrTmpltServices.SetParent("gaQtyField" + strQuantityFieldKey);

								/**Sets restriction to only be able to retrieve records associated with 
								 * QuantityFieldKeys from QuantityItems table.**/
								
								IQuantityItemCollection objQuantityItems = NewComponent(m_QUANTITYITEMSMoniker, CurrentUser) as IQuantityItemCollection;
								if (objQuantityItems != null)
								{
									// Filtering by QuantityFieldKey before Load limits the items
									// to this field.
									objQuantityItems.QuantityField = objQuantityField.QuantityFieldKey;
									Result += objQuantityItems.Load();
									if (Result.IsSuccess)
									{
										// A field with no items is left with only its title and an
										// empty item area, and the loop moves on with Result
										// unchanged.
										if (objQuantityItems.Count > 0)
										{
											Result += RenderQuantityItems(p_dgAddrTmpltServices, objQuantityItems, 
												y, p_iQtyItemLength, Converter.CastToString(objQuantityField.QuantityFieldKey),
												p_objAddressService);

											if (Result.IsSuccess)
											{
												// This ends a successful field. Each failure branch
												// instead appends a critical result naming the
												// failed step and breaks the loop.
												continue;
											}
											else
											{
												Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
													"Unable to RenderQuantityItems in RenderQuantityField().");
												break;
											}
										}
									}
									else
									{
										Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
											"Unable to load QuantityItems in RenderQuantityField().");
										break;
									}
								}
								else // objQuantityItems == null
								{
									Result += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Critical,
										"Unable to create QuantityItemCollection object in RenderQuantityField().");
									break;
								}
							}
							else // Result.IsSuccess == False
							{
								Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
									"Unable to add GroupArea object in RenderQuantityField().");
								break;
							}
						}
						else
						{
							Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
								"Unable to add Label object in RenderQuantityField().");
							break;
						}
					}
					else
					{
						Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
							"Unable to add TextTemplate object in RenderQuantityField().");
						break;
					}
				}
				else // Result.IsSuccess == False
				{
					Result += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Critical,
						"Unable to add GroupArea object in RenderQuantityField().");
					break;
				}
			}
			// Returns the combined Result of all quantity fields drawn before any failure.
			return Result;
		}
	}
}
