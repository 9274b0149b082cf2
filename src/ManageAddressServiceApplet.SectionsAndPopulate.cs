/*
 * Builds the garbage-item, quantity-field and service-field parts of the address service dialog,
 * then reads the entered values back onto the address service and saves it. The render methods
 * share one DynamicGUI whose current parent is set by SetParent or SetToDefaultParent before each
 * Add call. Control IDs are a prefix plus an item or field key, so later lookups find them by
 * name. Results are merged with +=, and every loop checks IsSuccess and stops at the first
 * failure. An AddressServiceKey above 1 selects the address-level views and edit boxes. Saving
 * covers either the single service or each duplicate kept in CompList, and the modal view is
 * closed only on success.
 */
using System;
using System.Collections;
using System.Web.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Billing;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Property
{
	public partial class ManageAddressServiceApplet : InfoViewerApplet
	{
		#region - RenderAddressGarbageitem();	//Added for Garbage Service -
		/// <summary>
		/// Draws one row per garbage item inside group area "gaGarbageField&lt;key&gt;": a bulleted
		/// text template in column 2 holding a capacity label, a quantity edit box in column 3 when
		/// the key is above 1, and a red min-max range label in column 4. Rows start at
		/// p_iGarbageItemCtrlRowPosition and advance by one per item.
		/// </summary>
		private Result RenderAddressGarbageitem( DynamicGUI p_dgAddressServices, IAddressGarbageItemCollection p_objGarbageItems, 
			IAddressGarbageField p_objGarbageField, int p_iGarbageItemLength, int p_iGarbageItemCtrlRowPosition, IAddressService p_objAddressService )
		{
			Result l_resResult = Result.Success;
			int l_iColumn = 2;
			// A fresh address garbage field component is built on each call and filled by
			// SetAddressGarbageFields; if creation or filling fails, no item rows are drawn.
			IAddressGarbageField l_objAddressGarbageField = NewComponent( m_ADDRESSGARBAGEFIELDMoniker, CurrentUser ) as IAddressGarbageField;
			if( l_objAddressGarbageField != null )
			{
				l_resResult += SetAddressGarbageFields( p_objAddressService, l_objAddressGarbageField, p_objGarbageField.GarbageField.GarbageFieldKey );
			}
			else
			{
				l_resResult += new Result( this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Unable to create AddressGarbageFieldobject in RenderAddressGarbageitem()." );
			}

			if( l_resResult.IsSuccess == true )
			{
				foreach( IAddressGarbageItem l_Item in p_objGarbageItems )
				{
					if( l_resResult.IsSuccess == false )
					{
						break;
					}

					// Each item's controls start again at column 2; column 1 is never used by
					// these rows.
					l_iColumn = 2;
					String l_sLabelName = NullDefault.StringDefault;
					string l_sGarbageItemKey = Converter.CastToString( l_Item.GarbageItem.GarbageItemKey );

					// The parent must be reset to the field's group area here, because the
					// previous item ended with its range label added under that parent and the
					// template would otherwise nest somewhere else.
					p_dgAddressServices.SetParent( "gaGarbageField" + Converter.CastToString( p_objGarbageField.GarbageField.GarbageFieldKey ) );

					#region - Calculate Garbage Item Length -
					// Width is widened to fit "Contents - " (11 characters) plus the field's
					// Contents text; for Contents of 20 characters that is 31, giving a template
					// width of 31 * 8 = 248. The value depends only on the field, so after the
					// first item it stays the same, and the caller's variable is not changed.
					if( ( "Contents - ".Length + p_objGarbageField.GarbageField.Contents.Length ) > p_iGarbageItemLength )
					{
						p_iGarbageItemLength = ( "Contents - ".Length + p_objGarbageField.GarbageField.Contents.Length );
					}
					#endregion

					l_resResult += p_dgAddressServices.AddTextTemplate( "ttGarbageItem" + l_sGarbageItemKey
						, "{img:Billing\\Account\\ServiceApplet\\Bullet2.gif} {0}", ( p_iGarbageItemLength * 8 ), false, l_iColumn, p_iGarbageItemCtrlRowPosition );
					if( l_resResult.IsSuccess == true )
					{
						// The capacity label, for example "240 L", is added as a child of the
						// template just created, so the parent switches to the template's ID.
						p_dgAddressServices.SetParent( "ttGarbageItem" + l_sGarbageItemKey );
						l_resResult += p_dgAddressServices.AddLabel( "lblGarbageItem" + l_sGarbageItemKey
							, Converter.CastToString( l_Item.GarbageItem.Capacity ) + " " + l_Item.GarbageItem.CapacityUOM, NullDefault.StringDefault
							, false, DynamicGUI.ControlAlignment.Right, false, NullDefault.IntDefault, Converter.CastToString( l_Item.GarbageItem.Capacity ) + " " + l_Item.GarbageItem.CapacityUOM, true );
						if( l_resResult.IsSuccess == false )
						{
							l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add Label object in RenderAddressGarbageItem()." );
							break;
						}
					}
					else
					{
						l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add TextTemplate object in RenderAddressGarbageItem()." );
						break;
					}

					l_iColumn++;
					// Switching back to the group area lets the edit box sit beside the template
					// instead of inside it.
					p_dgAddressServices.SetParent( "gaGarbageField" + Converter.CastToString( p_objGarbageField.GarbageField.GarbageFieldKey ) );

					#region - Show the Quantity entry box only if the ServiceAtAddress is != default -
					// Without the edit box, column 3 stays empty but the column still advances, so
					// the range label always lands in column 4.
					if( p_objAddressService.AddressServiceKey > 1 )
					{
						// A maximum of 0 is turned into an upper limit of 9999 for the edit box;
						// the test compares the string form against "0".
						String l_sMaxQty = Converter.CastToString( l_Item.GarbageItem.MaximumQuantity ) == "0" ? "9999" : Converter.CastToString( l_Item.GarbageItem.MaximumQuantity );

						#region - Add EditBox for QuantityItem -
						l_resResult += p_dgAddressServices.AddEditBox( "ebGarbageItemQtyAtAddress" + Converter.CastToString( l_Item.GarbageItem.GarbageItemKey )
							, Converter.CastToString( l_Item.QuantityAtAddress ), false, 4, m_ADDRESSGARBAGEITEMMoniker, "AddressQtyItem.QuantityAtAddress"
							, EditBox.TextFormats.Integer, true, true, 50, l_sMaxQty, Converter.CastToString( l_Item.GarbageItem.MinimumQuantity )
							, NullDefault.StringDefault, NullDefault.StringDefault, NullDefault.StringDefault, NullDefault.StringDefault
							, 1, false, 0, l_iColumn, p_iGarbageItemCtrlRowPosition );
						if( l_resResult.IsSuccess == false )
						{
							l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add EditBox object in RenderAddressGarbageItem()." );
							break;
						}
						#endregion
					}
					#endregion

					if( l_resResult.IsSuccess == false )
					{
						break;
					}
					l_iColumn++;

					// The range label shows "?" where the edit box used 9999; a minimum of 1 and
					// maximum of 0 shows "(1-?)" in red.
					if( l_Item.GarbageItem.MaximumQuantity == 0)
					{
						l_sLabelName = "?";
					}
					else
					{
						l_sLabelName = Converter.CastToString( l_Item.GarbageItem.MaximumQuantity );
					}
					p_dgAddressServices.SetParent( "gaGarbageField" + Converter.CastToString( p_objGarbageField.GarbageField.GarbageFieldKey ) );

					l_resResult += p_dgAddressServices.AddLabel( "lblGarbageItemField" + l_sGarbageItemKey
						, "<font color=red>(" + Converter.CastToString( l_Item.GarbageItem.MinimumQuantity ) + "-" + l_sLabelName + ")</font>"
						, true, NullDefault.StringDefault, NullDefault.StringDefault, true, 50, l_iColumn, p_iGarbageItemCtrlRowPosition );
					if( !l_resResult.IsSuccess )
					{
						l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add Label object in RenderAddressGarbageItem()." );
						break;
					}

					// Moves the next item down one row; the increment is local to this call.
					p_iGarbageItemCtrlRowPosition++;
				}
			}
			return l_resResult;
		}
		#endregion

		#region - RenderAddressQuantityField();	//Added for Quantity Item -
		/// <summary>
		/// For each quantity field, adds two top-level group areas: "gaQtyFieldT&lt;key&gt;" with a
		/// bulleted title template in column 1, and "gaQtyField&lt;key&gt;" laid out in fixed
		/// columns that holds the field's item rows. All fields use the same
		/// p_iQtyFieldCtrlRowPosition, because each sits in its own group area.
		/// </summary>
		private Result RenderAddressQuantityField( DynamicGUI p_dgAddressServices, IAddressQuantityFieldCollection p_objQuantityFields
			, int p_iQtyFieldLength, int p_iQtyFieldCtrlRowPosition, int p_iQtyItemLength, IAddressService p_objAddressService )
		{
			Result l_resResult = Result.Success;
			foreach( IAddressQuantityField l_Field in p_objQuantityFields )
			{
				if( l_resResult.IsSuccess == false )
				{
					break;
				}

				#region - Variable Initializing -
				int l_iColumn = 1;
				int l_iRowPosition = NullDefault.IntDefault;
				string l_sQuantityFieldKey = Converter.CastToString( l_Field.QuantityField.QuantityFieldKey );
				#endregion

				#region - Add Group Area -
				GroupArea l_gaQuantityFieldT = new GroupArea();
				l_gaQuantityFieldT.ID = "gaQtyFieldT" + l_sQuantityFieldKey;
				// Returning to the default parent keeps each field's group area at the top level
				// instead of nesting it inside the previous field's areas.
				p_dgAddressServices.SetToDefaultParent();
				l_resResult += p_dgAddressServices.AddGroupArea( l_gaQuantityFieldT );
				if( l_resResult.IsSuccess == false )
				{
					l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add GroupArea object in RenderAddressQuantityField()." );
					break;
				}
				#endregion

				#region - Add Text Template under GroupArea() -
				p_dgAddressServices.SetParent( "gaQtyFieldT" + l_sQuantityFieldKey );
				// Template width is the shared field length times 9; a length of 15 gives 135.
				l_resResult += p_dgAddressServices.AddTextTemplate( "ttQtyField" + l_sQuantityFieldKey
					, "{img:BulletImage.gif}{0}", (p_iQtyFieldLength * 9), false, l_iColumn, p_iQtyFieldCtrlRowPosition );
				if( l_resResult.IsSuccess == false )
				{
					l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add TextTemplate object in RenderAddressQuantityField()." );
					break;
				}
				#endregion

				#region - Add Label under TextTemplate -
				p_dgAddressServices.SetParent( "ttQtyField" + l_sQuantityFieldKey );
				// An empty description shows only the title; otherwise the label reads "Title -
				// Description", for example "Bins - Weekly".
				if( l_Field.QuantityField.Description.Equals( NullDefault.StringDefault ) )
				{
					l_resResult += p_dgAddressServices.AddLabel( "lblQtyField" + l_sQuantityFieldKey, l_Field.QuantityField.Title, NullDefault.StringDefault
						, false, DynamicGUI.ControlAlignment.Right, false, NullDefault.IntDefault, l_Field.QuantityField.Title, true );
				}
				else
				{
					l_resResult += p_dgAddressServices.AddLabel( "lblQtyField" + l_sQuantityFieldKey
						, l_Field.QuantityField.Title + " - " + l_Field.QuantityField.Description, NullDefault.StringDefault
						, false, DynamicGUI.ControlAlignment.Right, false, 0, l_Field.QuantityField.Title + " - " + l_Field.QuantityField.Description, true );
				}
				if( l_resResult.IsSuccess == false )
				{
					l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add Label object in RenderAddressQuantityField()." );
					break;
				}
				#endregion

				l_iColumn++;

				#region - Add GroutArea for Quantity Item -
				GroupArea l_gaQuantityField = new GroupArea();
				l_gaQuantityField.ID = "gaQtyField" + l_sQuantityFieldKey;
				// Indented fixed-column layout is what lines up the item rows' columns 2 to 4
				// under the field title.
				l_gaQuantityField.IndentAutoLayout = true;
				l_gaQuantityField.LayoutStyle = GroupArea.AutoLayoutStyle.FixedColumn;
				p_dgAddressServices.SetToDefaultParent();
				l_resResult += p_dgAddressServices.AddGroupArea( l_gaQuantityField );
				if( l_resResult.IsSuccess == false )
				{
					l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add GroupArea object in RenderAddressQuantityField()." );
					break;
				}
				#endregion

				#region - Render the AddressServiceItems -
				p_dgAddressServices.SetParent( "gaQtyField" + l_sQuantityFieldKey );
				// A field with no items still gets both group areas but no rows.
				if( l_Field.AddressQuantityItems.Count > 0 )
				{
					// Items start at row NullDefault.IntDefault inside the new group area. The key
					// is passed as text so the item method can retarget "gaQtyField<key>" and
					// rebuild the field object from it.
					l_resResult += RenderAddressQuantityItems( p_dgAddressServices, l_Field.AddressQuantityItems, l_iRowPosition
						, p_iQtyItemLength, Converter.CastToString( l_Field.QuantityField.QuantityFieldKey ), p_objAddressService );
					if( l_resResult.IsSuccess == false )
					{
						l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to load AddressQuantityItems in RenderAddressQuantityField()." );
						break;
					}
				}
				#endregion
			}

			return l_resResult;
		}
		#endregion

		#region - RenderAddressQuantityItems();			//Added for Quantity Item -
		/// <summary>
		/// Builds an address quantity field through SetAddressQtyFields, with the key converted
		/// back to an int, then draws one row per quantity item. Each row has a bulleted template
		/// with the title label in column 2, an edit box in column 3 when the key is above 1, and a
		/// red range label in column 4.
		/// </summary>
		private Result RenderAddressQuantityItems( DynamicGUI p_dgAddressServices, IAddressQuantityItemCollection p_objQuantityItems, int p_iQtyItemCtrlRowPosition
			, int p_iQtyItemLength, string p_sQtyFieldKey, IAddressService p_objAddressService )
		{
			Result l_resResult = Result.Success;
			IAddressQuantityField l_objAddressQtyField = NewComponent( m_ADDRESSQUANTITYFIELDMoniker, CurrentUser ) as IAddressQuantityField;
			if( l_objAddressQtyField != null )
			{
				l_resResult += SetAddressQtyFields( p_objAddressService, l_objAddressQtyField, Converter.CastToInt( p_sQtyFieldKey ) );
			}
			else
			{
				l_resResult += new Result( this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Unable to create AddressQtyField in RenderAddressQuantityItems()." );
			}

			if( l_resResult.IsSuccess == true )
			{
				foreach( IAddressQuantityItem l_Item in p_objQuantityItems )
				{
					if( l_resResult.IsSuccess == false )
					{
						break;
					}
					int l_iColumn = 2;
					String l_sLabelName = NullDefault.StringDefault;
					string l_sQuantityItemKey = Converter.CastToString( l_Item.QuantityItem.QuantityItemKey );

					// No SetParent precedes this call. The first item relies on the caller having
					// set the parent to "gaQtyField<key>", and later items rely on the reset after
					// the previous range label.
					l_resResult += p_dgAddressServices.AddTextTemplate( "ttQtyItem" + l_sQuantityItemKey
						, "{img:Billing\\Account\\ServiceApplet\\Bullet2.gif} {0}", ( p_iQtyItemLength * 9 ), false, l_iColumn, p_iQtyItemCtrlRowPosition );
					if( l_resResult.IsSuccess == true )
					{
						p_dgAddressServices.SetParent( "ttQtyItem" + l_sQuantityItemKey );
						l_resResult += p_dgAddressServices.AddLabel( "lblQtyItem" + l_sQuantityItemKey, l_Item.QuantityItem.Title, NullDefault.StringDefault
							, false, DynamicGUI.ControlAlignment.Right, false, 0, l_Item.QuantityItem.Title, true );
						if( l_resResult.IsSuccess == true )
						{
							// After the title label is nested in the template, the parent goes
							// back to the field's group area so the edit box and range label
							// become siblings of the template.
							p_dgAddressServices.SetParent( "gaQtyField" + p_sQtyFieldKey );

							l_iColumn++;

							#region - Show the QuantityItem entry box only if the ServiceAtAddress is != default -
							if( p_objAddressService.AddressServiceKey > 1 )
							{
								// As for garbage items, a maximum of 0 becomes 9999 as the edit
								// box's upper limit.
								String l_sMaxQty = Converter.CastToString( l_Item.QuantityItem.MaximumQuantity ) == "0" ? "9999" : Converter.CastToString( l_Item.QuantityItem.MaximumQuantity );

								#region - Add EditBox for QuantityItem -
								// The edit box is tied to the quantity item moniker and the
								// "AddressQtyItem.QuantityAtAddress" property. Its initial text is
								// the current quantity at the address, and its minimum comes from
								// MinumumQuantity.
								l_resResult += p_dgAddressServices.AddEditBox( "ebQtyItemAtAddress" + l_sQuantityItemKey
									, Converter.CastToString( l_Item.QuantityAtAddress ), false, 4, m_ADDRESSQUANTITYITEMMoniker, "AddressQtyItem.QuantityAtAddress"
									, EditBox.TextFormats.Integer, true, true, 50, l_sMaxQty, Converter.CastToString( l_Item.QuantityItem.MinumumQuantity )
									, NullDefault.StringDefault, NullDefault.StringDefault, NullDefault.StringDefault, l_Item.QuantityItem.Title + "-" + l_Item.QuantityItem.Description
									, 1, false, 0, l_iColumn, p_iQtyItemCtrlRowPosition );
								if( l_resResult.IsSuccess == false )
								{
									l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add EditBox object in RenderAddressQuantityItems()." );
									break;
								}
								#endregion
							}
							#endregion

							if( l_resResult.IsSuccess == false )
							{
								break;
							}
							l_iColumn++;

							// The label shows "?" for a maximum of 0, giving text like "(2-?)".
							if( l_Item.QuantityItem.MaximumQuantity == 0 )
							{
								l_sLabelName = "?";
							}
							else
							{
								l_sLabelName = Converter.CastToString( l_Item.QuantityItem.MaximumQuantity );
							}
							p_dgAddressServices.SetParent( "gaQtyField" + p_sQtyFieldKey );

							l_resResult += p_dgAddressServices.AddLabel( "lblQtyItemRange" + l_sQuantityItemKey
								, "<font color=red>(" + Converter.CastToString( l_Item.QuantityItem.MinumumQuantity ) + "-" + l_sLabelName + ")</font>"
								, true, NullDefault.StringDefault, NullDefault.StringDefault, true, 50, l_iColumn, p_iQtyItemCtrlRowPosition );
							if( l_resResult.IsSuccess == false )
							{
								l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add Label object in RenderAddressQuantityItems()." );
								break;
							}

							// The row advances only after all three controls of an item were
							// added.
							p_iQtyItemCtrlRowPosition++;
						}
						else
						{
							l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add Label object in RenderAddressQuantityItems()." );
							break;
						}
					}
					else
					{
						l_resResult += new Result( this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to add TextTemplate object in RenderAddressQuantityItems()." );
						break;
					}
				}
			}
			return l_resResult;
		}
		#endregion

		/// <summary>
		/// This method displays Service Fields section on UI. 
		/// </summary>
		/// <returns></returns>
		private Result RenderServiceFieldsSection()
		{
			// The service field page is loaded into m_UCCSERVICEField first; the "gaServiceField"
			// group area is only looked up after SwapView succeeds.
			Result l_resResult = Result.Success;

			l_resResult += SwapView( m_UCCSERVICEField, PagePath + "/" + m_ADDRESSSERVICEFIELDPage );
			#region - Loading ServiceField Group Area -
			if( l_resResult.IsSuccess == true )
			{
				GroupArea l_gaServiceField = FindControl( "gaServiceField" ) as GroupArea;
				if( l_gaServiceField != null )
				{
					l_gaServiceField.Title = "SERVICE FIELDS";
					l_gaServiceField.IconUrl = "Billing\\Account\\ServiceApplet\\32x32_ServiceFields.gif";
					// Clearing removes the controls from an earlier render, so calling this again
					// does not stack duplicate fields.
					l_gaServiceField.Controls.Clear();

					// CreateServiceField adds its controls through this DynamicGUI, which targets
					// the cleared group area.
					DynamicGUI servicefield = new DynamicGUI( l_gaServiceField );
					servicefield.SetToDefaultParent();

					#region - Find Controls -
					l_resResult += CreateServiceField( servicefield );
					#endregion
				}
				else
				{
					// A missing group area is reported as a NOTFOUNDControl error, and no fields
					// are created.
					l_resResult += new Result( this, AppletResultCodes.NOTFOUNDControl, ResultSeverity.Error, "Not found Control GroupArea gaServiceField in RenderServiceFieldsSection()." );
				}
			}
			#endregion

			return l_resResult;
		}

		/// <summary>
		///  This method displays Service Field,Quantity and Garbage Quantity details
		/// </summary>
		/// <param name="p_objAddressService"></param>
		/// <param name="loadServicePositionOnly"></param>
		/// <returns></returns>
		private Result RenderServiceQtyAndGarbageFieldSection( IAddressService p_objAddressService, bool loadServicePositionOnly )
		{
			Result l_resResult = Result.Success;

			// When only positions are reloaded, the service field section is left as it is and
			// just the asset-specific part is redrawn.
			if( !loadServicePositionOnly )
			{
				l_resResult += RenderServiceFieldsSection();
			}

			// A failure while drawing service fields skips the asset-specific section.
			if( l_resResult.IsSuccess )
			{
				// Dispatches on asset type. Quantity and GarbageService each pick the
				// address-level section for a key above 1 and the plain section otherwise.
				// TimeAndMaterials, Collections and Note redraw the positions grid. Other asset
				// types get nothing beyond the service fields.
				if( p_objAddressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.Quantity )
				{
					#region - RenderAddressQtyFieldsSection -
					if( p_objAddressService.AddressServiceKey > 1 )
					{
						l_resResult += RenderAddressQtyFieldsSection( p_objAddressService );
					}
					#endregion
					#region - RenderQtyFieldsSection -
					else
					{
						l_resResult += RenderQtyFieldsSection( p_objAddressService );
					}
					#endregion
				}
				else if( p_objAddressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.GarbageService )
				{
					#region - RenderAddressGarbageFieldsSection -
					if( p_objAddressService.AddressServiceKey > 1 )
					{
						l_resResult += RenderAddressGarbageFieldsSection( p_objAddressService );
					}
					#endregion
					#region - RenderGarbageFieldsSection -
					else
					{
						l_resResult += RenderGarbageFieldsSection( p_objAddressService );
					}
					#endregion
				}
				else if( p_objAddressService.ServiceOptions.AssetType.Equals( ServiceDefinitionAssetType.TimeAndMaterials ) || p_objAddressService.ServiceOptions.AssetType.Equals( ServiceDefinitionAssetType.Collections ) || p_objAddressService.ServiceOptions.AssetType.Equals( ServiceDefinitionAssetType.Note ) )
				{
					#region - RenderServicePositions -
					l_resResult += RenderServicePositionsInGrid( p_objAddressService, loadServicePositionOnly );
					#endregion
				}
			}
			return l_resResult;
		}

		private Result ValidateAndPopulateObjects( IAddressService p_objAddressService, ref bool p_bValidData )
		{
			Result l_resResult = Result.Success;
			// Slot index is the column minus one, so the value of ebServiceField2 goes to slot 1;
			// a column whose control is absent keeps 0.
			double[] l_dblfieldvalue = new double[3];

			#region - Validate Controls and retrieve their values into an array -
			// The caller should pass p_bValidData as true. A false value breaks the loop after
			// column 1 and skips all population below.
			for( int l_iColumn = 1; l_iColumn <= 3; l_iColumn++ )
			{
				if( GetControlValueContaining( "ebServiceField" + l_iColumn ) != null )
				{
					l_resResult += ValidateServiceFieldValues( l_iColumn, ref p_bValidData, ref l_dblfieldvalue[l_iColumn - 1] );
				}
				// Validation stops at the first invalid field, so later columns are not checked on
				// that pass.
				if( ( l_resResult.IsSuccess == false ) || ( p_bValidData == false ) )
				{
					break;
				}
			}
			#endregion

			#region - Populate ServiceField Object and show error messages if any. -
			if( l_resResult.IsSuccess == true )
			{
				if( p_bValidData == true )
				{
					// Service field defaults are written before item quantities, and the item step
					// runs only if this succeeds.
					l_resResult += SetServiceFieldDefaultValues( p_objAddressService, l_dblfieldvalue );
					if( l_resResult.IsSuccess == true )
					{
						#region - SetQtyAtAddressForGarbageItems -
						// Each asset type has its own helper for copying entered values. The
						// garbage helper takes the flag first, and the quantity helper takes it
						// last.
						if( p_objAddressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.GarbageService )
						{
							l_resResult += SetQtyAtAddressToAddressGarbageItems( ref p_bValidData, p_objAddressService );
						}
						#endregion
						#region - SetQtyAtAddressForQtyItems -
						else if( p_objAddressService.ServiceOptions.AssetType == ServiceDefinitionAssetType.Quantity )
						{
							l_resResult += SetQtyAtAddressToAddressQuantityItems( p_objAddressService, ref p_bValidData );
						}
						#endregion
						else if( p_objAddressService.ServiceOptions.AssetType.Equals( ServiceDefinitionAssetType.TimeAndMaterials ) || p_objAddressService.ServiceOptions.AssetType.Equals( ServiceDefinitionAssetType.Collections )
							 || p_objAddressService.ServiceOptions.AssetType.Equals( ServiceDefinitionAssetType.Note )	)
						{
							// Time-and-materials, collection and note services copy position
							// settings instead of item quantities.
							l_resResult += PopulateAddressServicePositions( p_objAddressService, ref p_bValidData );
						}
					}
				}
			}
			#endregion

			return l_resResult;
		}

		private Result PopulateAddressServicePositions( IAddressService addressService, ref bool validData )
		{
			Result l_resResult = Result.Success;
			// positionCount starts at NullDefault.IntDefault and is compared against it at the
			// end, so equality means no position was processed.
			int positionCount = NullDefault.IntDefault;
			#region - Populate addressservicepositions on Service and Duplicate Service -
			// For a key above 1, each existing position is matched to its CompList entry and three
			// settings are copied from it.
			if( addressService.AddressServiceKey > 1 )
			{
				foreach( IAddressServicePosition addressservicepos in addressService.AddressServicePositions )
				{
					positionCount++;
					// The lookup ID joins the address key and position with no separator; address
					// 12 and position 3 give "AddressServicePosition_123".
					IAddressServicePosition tempaddressservicepos = CompList.GetByID( "AddressServicePosition_" + Converter.CastToString( addressservicepos.Address.AddressKey ) + Converter.CastToString( addressservicepos.Position ) ) as IAddressServicePosition;
					if( tempaddressservicepos != null )
					{
						addressservicepos.ConsumptionPercentage = tempaddressservicepos.ConsumptionPercentage;
						addressservicepos.IsSubtractive = tempaddressservicepos.IsSubtractive;
						addressservicepos.MeterRegisterToUse = tempaddressservicepos.MeterRegisterToUse;
					}
					else
					{
						// The first position with no CompList entry ends the loop with an error,
						// and later positions keep their old settings.
						l_resResult += new Result( this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Null object AddressServicePosition_" + Converter.CastToString( addressservicepos.Position ) + " in CompList in PopulateAddressServicePositions()." );
						break;
					}
				}
			}
			else
			{
				//if empty the extra positions and readd it from the list once more
				IAddressServiceCollection dupAddressServiceCollection = CompList.GetByID( m_DUPADDRESSSERVICES ) as IAddressServiceCollection;
				// Both lists are emptied first so positions are rebuilt from CompList instead of
				// being appended to earlier contents.
				l_resResult += addressService.AddressServicePositions.Clear();
				l_resResult += dupAddressServiceCollection.Clear();

				int positionNumber = 0;
				foreach( DictionaryEntry de in CompList )
				{
					// Matching is case-insensitive through ToUpper. Only keys whose suffix
					// converts to a positive number count as positions.
					if( Converter.CastToString( de.Key ).ToUpper().Contains( "ADDRESSSERVICEPOSITION" ) )
					{
						positionNumber = Converter.CastToInt( GetControlIDSuffix( Converter.CastToString( de.Key ) ) );
						if( positionNumber > 0 )
						{
							positionCount++;
							// Here the lookup ID uses only the position number, unlike the
							// address-key form used for existing services.
							IAddressServicePosition addressservicepos = CompList.GetByID( "AddressServicePosition_" + Converter.CastToString( positionNumber ) ) as IAddressServicePosition;
							if( addressservicepos != null )
							{
								// In duplicate mode, each position becomes its own copy of the
								// service carrying just that one position. With three positions,
								// three services go into the duplicate collection for
								// SaveAndCloseAddressService to save.
								if( (Boolean)GetStateValue( m_ShowDuplicate ) )
								{
									IAddressService dupAddressService = ServerApplication.NewComponent<IAddressService>();
									l_resResult += dupAddressService.CopyFrom( addressService );
									l_resResult += dupAddressService.AddressServicePositions.Add( addressservicepos );
									l_resResult += dupAddressServiceCollection.Add( dupAddressService );
								}
								else
								{
									addressService.AddressServicePositions.Add( addressservicepos );
								}
							}
							else
							{
								l_resResult += new Result( this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Null object AddressServicePosition_" + Converter.CastToString( positionNumber ) + " in CompList in PopulateAddressServicePositions()." );
								break;
							}
						}
					}
				}
			}
			#endregion
			#region - Check if atleast one service position is available -
			// With no positions, a localized message box is shown and validData is set to false.
			// The returned result can still be a success, so callers must check the flag.
			if( positionCount == NullDefault.IntDefault )
			{
				String errMessage = NullDefault.StringDefault;
				l_resResult += Welririx.Core.ServerApplication.Strings.LoadLocalString( ref errMessage, this, "AtleastOneServicePositionAtAddress" );
				l_resResult += OpenMessageBox( errMessage, CmdShowMessageBox.MessageBoxType.OK );
				validData = false;
			}
			#endregion
			return l_resResult;
		}

		/// <summary>
		///  To Save the AddressService or Duplicate AddressServices to the Database
		///  Also call the CloseModalView()
		/// </summary>
		/// <param name="AddToAccount"></param>
		/// <returns></returns>
		private Result SaveAndCloseAddressService( bool AddToAccount )
		{
			Result l_resResult = Result.Success;
			// Both the service and the duplicate collection are read from CompList. If either is
			// missing, nothing is saved, yet the result stays a success and the view still closes.
			IAddressService l_service = CompList.GetByID( m_ADDRESSSERVICE ) as IAddressService;
			IAddressServiceCollection l_servicecollection = CompList.GetByID( m_DUPADDRESSSERVICES ) as IAddressServiceCollection;
			if( (l_service != null) && (l_servicecollection != null) )
			{
				// In duplicate mode, only the services in the duplicate collection are saved, not
				// l_service itself. A failed save is added to the result, but the loop goes on
				// with the rest.
				if( (Boolean)GetStateValue( m_ShowDuplicate ) )
				{
					#region - If ShowDuplicate is TRUE save AddressServices -
					foreach( IAddressService AddressServices in l_servicecollection )
					{
						l_resResult += AddressServices.ManageAddressAndAccountService( AddToAccount );//Call method to save Data.
					}
					#endregion
				}
				else
				{
					#region - If ShowDuplicate is FALSE save AddressService -
					l_resResult += l_service.ManageAddressAndAccountService( AddToAccount );//Call method to save Data.
					#endregion
				}
			}
			if( l_resResult.IsSuccess == true )
			{
				#region - Close UCC .ASCX if no errors occured. -
				// The modal view closes only when every save succeeded, passing the name
				// "OnManageAddressServiceAppletClosed"; on failure it stays open with the
				// accumulated errors.
				l_resResult += CloseModalView( true, "OnManageAddressServiceAppletClosed" );//Closes .ASCX also.
				#endregion
			}

			return l_resResult;
		}
	}
}
