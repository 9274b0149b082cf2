/*
 * Builds the address service positions grid inside a swapped-in user control and supports saving
 * and stepping through its rows. RenderServicePositionsInGrid fills a DataTable from one of three
 * sources: a stored service's positions, default positions generated up to GetMaxPosition, or, on
 * reload, the components already held in CompList. Each position component is registered in
 * CompList under a key that ends in its address key followed by its position.
 * SaveAddressServicePosition copies the popup's dummy component into a new or listed component and
 * re-keys CompList and the grid row when the position or address changes. GetNextPrevRow and the
 * save step share the current position, address key, position key and grid index kept in page
 * state.
 */
using System;
using System.Collections;
using System.Data;
using Welririx.Core;
using Welririx.Billing;
using Welririx.Core.Business;
using Welririx.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using CoreHtmlWriter;

namespace Welririx.Property
{
	public partial class ManageAddressServiceApplet : Welririx.UI.Web.InfoViewerApplet
	{
		/// <summary>
		/// Codes attached to the error Results this class adds. ENDOFRECORD marks running past
		/// either end of the grid in GetNextPrevRow.
		/// </summary>
		public struct AppletResultCodes
		{
			public const long NULLComponent = 0;
			public const long FAILEDOperation = 1;
			public const long NULLControl = 2;
			public const long NOTFOUNDControl = 3;
			public const long ENDOFRECORD = 4;
		}

		/// <summary>
		/// Shows the positions grid for p_objAddressService and returns the accumulated Result. The
		/// view swap must succeed and the group area must be found before any row is built. Each
		/// step's Result is added with +=, and IsSuccess on the running total gates the later
		/// steps.
		/// </summary>
		private Result RenderServicePositionsInGrid(IAddressService p_objAddressService, bool ReloadServicePosition)
		{
			Result objResult = Result.Success;
			objResult += this.SwapView(m_UCCQUANTITYGARBAGEField, PagePath + "/" + m_ADDRESSQTYGARBAGESERVICEPOSFIELDSPage);
			if(objResult.IsSuccess)
			{
				GroupArea gaQtyGarbageServicePosField = FindControl(m_QTYGARBAGESERVICEPOSFIELDGroupArea) as GroupArea;
				if(gaQtyGarbageServicePosField != null)
				{
					// Clearing the area first means controls from an earlier render do not stay
					// beside the newly built grid.
					gaQtyGarbageServicePosField.Controls.Clear();
					DynamicGUI dgAddressServicePositions = new DynamicGUI(gaQtyGarbageServicePosField);
					dgAddressServicePositions.SetToDefaultParent();
					DataTable dtAddressServicePosition = new DataTable();
					// On reload the rows come only from components already in CompList, so the
					// service's stored positions and the defaults below are skipped.
					if(ReloadServicePosition)
					{
						objResult += ReloadServicePositions(dgAddressServicePositions,dtAddressServicePosition,p_objAddressService.AddressServiceKey);
						return objResult;
					}						
					// A key above 1 marks a stored service. Each of its positions gets a row, with
					// tempCount numbering the rows from 1 in enumeration order.
					if(p_objAddressService.AddressServiceKey > 1)
					{		
						int tempCount = 1;
						foreach (IAddressServicePosition objAddressServitePosition in p_objAddressService.AddressServicePositions)
						{
							// The key joins address key and position with no separator. For
							// example, address key 57 and position 2 give
							// "AddressServicePosition_572", and GetControlIDSuffix later reads
							// back "572".
							CompList.Add(objAddressServitePosition, "AddressServicePosition_" + objAddressServitePosition.Address.AddressKey.CastToString() + objAddressServitePosition.Position.CastToString());						
							objResult += BuildAddressServicePositionDataTable(ref dtAddressServicePosition,
								objAddressServitePosition.Address,
								objAddressServitePosition.Position,
								objAddressServitePosition.IsSubtractive,
								objAddressServitePosition.ConsumptionPercentage,
								objAddressServitePosition.AssetType,								
								objAddressServitePosition.AddressServicePositionKey,
								tempCount);
							tempCount ++;
						}		
						objResult += RenderServicePositionSectionsInGrid(dgAddressServicePositions,dtAddressServicePosition,false);						
					}
					else
					{
						// For a service that is not stored, GetMaxPosition decides the default
						// rows: 0 seeds one placeholder, 1 gives a single row, and a value above 1
						// gives one row per position up to that value.
						int maxIndex = GetMaxPosition();												
						IAddressServicePosition objAddressServicePosition = NewComponent(m_ADDRESSSERVICEPOSITIONMoniker, CurrentUser) as IAddressServicePosition;
						if(objAddressServicePosition != null)
						{
							// The placeholder has position 0, address key 1 and 100 percent, and
							// is listed as "_00". Its row is built with no address, a position key
							// of 1 and row number 1.
							if(maxIndex == 0)
							{
								objAddressServicePosition.Position = 0;
								objAddressServicePosition.AssetType = p_objAddressService.ServiceOptions.AssetType;
								objAddressServicePosition.ConsumptionPercentage = 100;
								objAddressServicePosition.IsSubtractive = false;	
								objAddressServicePosition.Address.AddressKey = 1;
								objResult += objAddressServicePosition.Address.LoadByKey();
								CompList.Add(objAddressServicePosition, "AddressServicePosition_00");
								objResult += BuildAddressServicePositionDataTable(ref dtAddressServicePosition,
									null,
									0,
									NullDefault.BoolDefault,
									100,
									p_objAddressService.ServiceOptions.AssetType,
									1,
									1);;
								objResult += RenderServicePositionSectionsInGrid(dgAddressServicePositions,dtAddressServicePosition,true);
							}
							else
							{
								if(maxIndex > 1)
								{									
									// Index 1 reuses the component created above, and every later
									// index creates its own component for the service's address.
									// For example, maxIndex 3 lists positions 1, 2 and 3 under
									// keys ending in the address key followed by 1, 2 and 3.
									for(int index = 1;index <= maxIndex ;index++)
									{
										if(!objResult.IsSuccess)
										{
											break;
										}
										
										if(index > 1)
										{
											// Adding any additional AddressServicePosition with the same address.
											IAddressServicePosition objAddressServicePosition2 = NewComponent(m_ADDRESSSERVICEPOSITIONMoniker, CurrentUser) as IAddressServicePosition;
											if(objAddressServicePosition2 != null)
											{
												objAddressServicePosition2.Position = index;
												objAddressServicePosition2.AssetType = p_objAddressService.ServiceOptions.AssetType;
												objAddressServicePosition2.ConsumptionPercentage = 100;
												objAddressServicePosition2.IsSubtractive = false;	
												objAddressServicePosition2.Address.AddressKey = p_objAddressService.Address.AddressKey;
												objResult += objAddressServicePosition2.Address.LoadByKey();
												if(objResult.IsSuccess)
												{
													CompList.Add(objAddressServicePosition2, "AddressServicePosition_" + p_objAddressService.Address.AddressKey.CastToString() + index.CastToString());
												}
												else
												{
													objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to load Address of AddressServicePosition in RenderServicePositions().");
													break;
												}
											}
											else
											{
												objResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Unable to create AddressServicePosition component in RenderServicePositions().");
												break;
											}

											if(objResult.IsSuccess)
											{
												// Rows after the first pass 1 as the position key
												// and use the index as their row number.
												objResult += BuildAddressServicePositionDataTable(ref dtAddressServicePosition,
													p_objAddressService.Address,
													index,
													objAddressServicePosition2.IsSubtractive,
													objAddressServicePosition2.ConsumptionPercentage,
													p_objAddressService.ServiceOptions.AssetType,
													1,
													index);	
												if(!objResult.IsSuccess)
												{
													objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to RenderServicePositionSections in RenderServicePositions().");
													break;
												}
											}

											// The index > 1 branch always leaves the iteration
											// here, so the index 1 block below runs only on the
											// first pass.
											if(objResult.IsSuccess)
											{
												continue;
											}
											else
											{
												break;
											}
										}

										// Rendering first/default AddressServicePosition
										if(index.Equals(1))
										{
											CompList.Add(objAddressServicePosition, "AddressServicePosition_" + p_objAddressService.Address.AddressKey.CastToString() + "1");
											objAddressServicePosition.Position = 1;
											objAddressServicePosition.AssetType = p_objAddressService.ServiceOptions.AssetType;
											objAddressServicePosition.Address.AddressKey = p_objAddressService.Address.AddressKey;
											objResult += objAddressServicePosition.Address.LoadByKey();
											if(objResult.IsSuccess)
											{
												objResult += BuildAddressServicePositionDataTable(ref dtAddressServicePosition,
													p_objAddressService.Address,
													index,
													objAddressServicePosition.IsSubtractive,
													objAddressServicePosition.ConsumptionPercentage,
													p_objAddressService.ServiceOptions.AssetType,
													objAddressServicePosition.AddressServicePositionKey,
													index);												
											}
										}										
									}
									// One render call covers every row the loop built, including
									// when the loop stopped early on an error.
									objResult += RenderServicePositionSectionsInGrid(dgAddressServicePositions,dtAddressServicePosition,true);
								}
								else
								{
									// A maximum of exactly 1 builds the same first row as the
									// loop, but with a fixed default subtractive flag and 100
									// percent.
									if(maxIndex == 1)
									{
										CompList.Add(objAddressServicePosition, "AddressServicePosition_" + p_objAddressService.Address.AddressKey.CastToString() + "1");
										objAddressServicePosition.Position = 1;
										objAddressServicePosition.AssetType = p_objAddressService.ServiceOptions.AssetType;
										objAddressServicePosition.Address.AddressKey = p_objAddressService.Address.AddressKey;
										objResult += objAddressServicePosition.Address.LoadByKey();
										if(objResult.IsSuccess)
										{
											objResult += BuildAddressServicePositionDataTable(ref dtAddressServicePosition,
												p_objAddressService.Address,
												1,
												NullDefault.BoolDefault,
												100,
												p_objAddressService.ServiceOptions.AssetType,
												objAddressServicePosition.AddressServicePositionKey,
												1);
											objResult += RenderServicePositionSectionsInGrid(dgAddressServicePositions,dtAddressServicePosition,true);
										}
									}
								}								
							}
						}
					}
				}
				else
				{
					objResult += new Result(this, AppletResultCodes.NOTFOUNDControl, ResultSeverity.Error, "Null Control gaQtyGarbageServicePosField in RenderServicePositions().");
				}
			}
			else
			{
				objResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Error, "Unable to swap AddressQtyGarbageServicePosFields.ascx in RenderServicePositions().");
			}
			return objResult;
		}

		/// <summary>
		/// Rebuilds the grid table from the position components held in CompList. For a stored
		/// service (key above 1) only suffixes above 1 are used; otherwise suffixes of 1 and up and
		/// the seeded "_00" position are used.
		/// </summary>
		private Result ReloadServicePositions(DynamicGUI dgAddressServicePositions,DataTable dtAddressServicePosition,int addressServiceKey)
		{
			Result res=Result.Success;
			ServiceDefinitionAssetType AST=0;
			int i=NullDefault.IntDefault;
			int j=1;
			foreach (DictionaryEntry de in CompList)
			{
				// Only entries whose key contains AddressServicePosition in any letter case are
				// used. i is the key's numeric suffix, and j numbers the built rows from 1 in
				// enumeration order.
				if(de.Key.CastToString().ToUpper().Contains("ADDRESSSERVICEPOSITION"))
				{
					i=GetControlIDSuffix(de.Key.CastToString()).CastToInt();
					// For a stored service, suffixes of 1 or less are skipped. Each entry is
					// fetched again by a key rebuilt from i, which equals its own key when it was
					// added by RenderServicePositionsInGrid, e.g. suffix 572 rebuilds
					// "AddressServicePosition_572".
					if(addressServiceKey > 1)
					{
						if(i > 1)
						{
							IAddressServicePosition objAddressServicePosition	= CompList.GetByID("AddressServicePosition_" + i.CastToString()) as IAddressServicePosition;
							if(objAddressServicePosition != null)
							{
								AST=objAddressServicePosition.AssetType;
								res += BuildAddressServicePositionDataTable(ref dtAddressServicePosition,
									objAddressServicePosition.Address,
									objAddressServicePosition.Position,
									objAddressServicePosition.IsSubtractive,
									objAddressServicePosition.ConsumptionPercentage,											
									AST,
									objAddressServicePosition.AddressServicePositionKey,											
									j);
							}
							else
							{
								res += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Null object AddressServicePosition_"+i.CastToString()+" in CompList in OnClickAddNewServicePosition().");						
								break;
							}
							j++;
						}
					}
					else
					{
						// The "_00" suffix is matched as text because its number is 0 and would
						// fail the i >= 1 test.
						if(i >= 1 || GetControlIDSuffix(de.Key.CastToString()) == "00")
						{
							IAddressServicePosition objAddressServicePosition	= CompList.GetByID(de.Key.CastToString()) as IAddressServicePosition;
							if(objAddressServicePosition != null)
							{
								AST=objAddressServicePosition.AssetType;
								// The seeded "_00" row keeps no address, as when it was seeded.
								res += BuildAddressServicePositionDataTable(ref dtAddressServicePosition,
									i >= 1 ? objAddressServicePosition.Address : null,
									objAddressServicePosition.Position,
									objAddressServicePosition.IsSubtractive,
									objAddressServicePosition.ConsumptionPercentage,											
									AST,
									objAddressServicePosition.AddressServicePositionKey,											
									j);
							}
							else
							{
								res += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Error, "Null object AddressServicePosition_"+i.CastToString()+" in CompList in OnClickAddNewServicePosition().");						
								break;
							}
							j++;	
						}
					}
				}
			}
			// The render flag follows the same key test as RenderServicePositionsInGrid: false for
			// a stored service and true otherwise.
			if(addressServiceKey > 1)
			{
				res += RenderServicePositionSectionsInGrid(dgAddressServicePositions,dtAddressServicePosition,false);
			}
			else
			{
				res += RenderServicePositionSectionsInGrid(dgAddressServicePositions,dtAddressServicePosition,true);
			}
			return res;
		}


		/// <summary>
		/// Commits the popup's edits, held in the dummy component from CompList, to the listed
		/// component for the current row, or to a new component in ADD mode. The current row is
		/// found from the position key, address key and position saved in page state.
		/// </summary>
		private Result SaveAddressServicePosition(bool closeWindow)
		{
			Result myResult=Result.Success;
			int addressServicePositionKey = this.GetStateValue(m_ADDRESSSERVICEPOSITIONKEY).CastToInt();
			int addressKey = this.GetStateValue(m_CURRENTADDRESSKEY).CastToInt();
			int position = this.GetStateValue(m_CURRENTPOSITION).CastToInt();		
			IAddressServicePosition objAddressServicePosition;
			string strComponentKeytoUpdate = NullDefault.StringDefault;
			string strComponentKeytoAdd = NullDefault.StringDefault;		
			IAddressServicePosition objDummyAddressServicePosition = this.CompList.GetByID(m_DUMMYADDRESSSERVICEPOSITION) as IAddressServicePosition;
			bool IsAddressValid = true;		
			// Address validation runs only for positions whose key is 1 or less. If it clears
			// IsAddressValid, nothing is copied or listed and the accumulated Result is returned.
			if(addressServicePositionKey <= 1)
			{
				myResult += ValidateAddressOnServicePosition(objDummyAddressServicePosition, ref IsAddressValid);
			}
			if(IsAddressValid)
			{
				// The key to update is built from the saved state values, and the key to add from
				// the dummy's edited address and position. The two keys differ when the edit moved
				// the position or changed the address.
				strComponentKeytoUpdate = GetComponentidFromComplist(addressServicePositionKey,addressKey,position);
				strComponentKeytoAdd = GetComponentidFromComplist(addressServicePositionKey,objDummyAddressServicePosition.Address.AddressKey,objDummyAddressServicePosition.Position);			
				if(this.GetStateValue(m_AddUpdateMode).CastToString().Equals("ADD"))
				{					
					objAddressServicePosition = ServerApplication.NewComponent<IAddressServicePosition>();
				}
				else
				{
					objAddressServicePosition = this.CompList.GetByID(strComponentKeytoUpdate) as IAddressServicePosition;
				}			
				if(myResult.IsSuccess)
				{
					// A stored dummy with pending changes is written through Update before its
					// values are copied.
					if(objDummyAddressServicePosition.AddressServicePositionKey > 1 && objDummyAddressServicePosition.IsDirty())
					{
						objDummyAddressServicePosition.SetDirty();
						myResult += objDummyAddressServicePosition.Update();	
					}
					// A failed update leaves the listed component as it was.
					if(!myResult.IsSuccess)
					{
						return myResult;
					}

					myResult += objAddressServicePosition.CopyFrom(objDummyAddressServicePosition);						
					objAddressServicePosition.Address.AddressKey = objDummyAddressServicePosition.Address.AddressKey;
					objAddressServicePosition.AddressServicePositionKey = objDummyAddressServicePosition.AddressServicePositionKey;

					if(this.GetStateValue(m_AddUpdateMode).CastToString().Equals("ADD"))
					{
						// In ADD mode the new component is listed under the key built from the
						// dummy's values.
						CompList.Add(objAddressServicePosition, strComponentKeytoAdd);						
					}
					else if(this.GetStateValue(m_AddUpdateMode).CastToString().Equals("EDIT"))
					{
						// A changed position or address needs the grid row, the CompList key and the
						// saved current position moved to the new value together, so later lookups
						// find the component.
						if(strComponentKeytoUpdate != strComponentKeytoAdd)
						{
							myResult += UpdateGridStateBasedData(position,objDummyAddressServicePosition.Position);
							CompList.RemoveByID(strComponentKeytoUpdate);
							CompList.Add(objAddressServicePosition, strComponentKeytoAdd);
							this.SaveStateValue(m_CURRENTPOSITION, objDummyAddressServicePosition.Position);							
						}
					}
				
					// A failed save keeps the popup open with its errors.
					if(closeWindow && myResult.IsSuccess)
					{
						// Closing resets the popup's state: the child delegates, the dummy's
						// contents and dirty flag, the position key (set to 0) and m_NEXT are all
						// cleared. The modal view is then closed with
						// ReloadAddressServicePosition.
						this.ChildDelegates.Clear();
						myResult += objDummyAddressServicePosition.Clear();
						objDummyAddressServicePosition.SetClean();				
						this.SaveStateValue(m_ADDRESSSERVICEPOSITIONKEY,0);
						this.SaveStateValue(m_NEXT,NullDefault.StringDefault);
						myResult += CloseModalView("ReloadAddressServicePosition", new object[0]);
					}		
				}		
			}
			return myResult;
		}

		/// <summary>
		/// Moves the grid row at positionBeforeUpdate to positionAfterUpdate in the GridState saved
		/// in page state. Only a single matching row is changed; with no saved state, no match or
		/// several matches, nothing changes. The result is success in every case.
		/// </summary>
		private Result UpdateGridStateBasedData(int positionBeforeUpdate,int positionAfterUpdate)
		{
			Result myResult=Result.Success;
			object stateValue = this.GetStateValue(m_GRIDSTATE);
			if (stateValue != null)
			{
				GridState myState = (GridState)stateValue;
				DataRow[] dataRows = myState.Data.Table.Select("gcPosition=" + positionBeforeUpdate);
				if(dataRows.Length == 1)
				{
					DataRow dr = dataRows[0];
					dr["gcPosition"] = positionAfterUpdate;
					// AcceptChanges commits the new position on the row so the edit is not left
					// pending in the saved table.
					dr.AcceptChanges();			
				}		
			}	
			return myResult;
		}

		/// <summary>
		/// Returns the text after the last underscore, e.g. "AddressServicePosition_572" gives
		/// "572". A string with no underscore is returned whole, because LastIndexOf gives -1 and
		/// the substring starts at 0. Null or empty input gives NullDefault.StringDefault.
		/// </summary>
		private string GetControlIDSuffix(string p_sControlID)
		{
			string sResult = NullDefault.StringDefault;
			if(p_sControlID != null && p_sControlID.Length > 0)
			{
				sResult = p_sControlID.Substring(p_sControlID.LastIndexOf("_") + 1);
			}
			return sResult;
		}

		/// <summary>
		/// Moves the grid selection one row forward or back by gcUniqueKey. It saves that row's
		/// position, position key, address key and index in page state for the next save. Reaching
		/// either end, or having no grid state, adds an ENDOFRECORD error.
		/// </summary>
		private Result GetNextPrevRow(bool getNext)
		{
			Result myResult = Result.Success;
			bool success = false;
			object stateValue = this.GetStateValue(m_GRIDSTATE);
			if (stateValue != null)
			{
				GridState myState = (GridState)stateValue;				
				DataRow[] drServicePositions = myState.Data.Table.Select();
				int currentIndex = this.GetStateValue(m_CURRENTINDEXONGRID).CastToInt();
				int nextPrevIndex = 1;
				foreach (DataRow drRow in drServicePositions)
				{
					int index = drRow["gcUniqueKey"].CastToInt();
					// Forward takes the first row, in table order, whose unique key exceeds the
					// current one. For example, with keys 1, 2, 3 a current key of 2 selects 3,
					// and a current key of 3 selects nothing.
					if(getNext)
					{
						if( index > currentIndex)
						{
							int position = drRow["gcPosition"].CastToInt();
							int addressServicePositionKey = drRow["gcAddressServicePositionKey"].CastToInt();
							int addressKey = drRow["gcAddressKey"].CastToInt();
							this.SaveStateValue(m_CURRENTPOSITION, position);
							this.SaveStateValue(m_ADDRESSSERVICEPOSITIONKEY, addressServicePositionKey);
							this.SaveStateValue(m_CURRENTADDRESSKEY, addressKey);		
							this.SaveStateValue(m_CURRENTINDEXONGRID,index);
							success = true;											
							myState.SelectRow(drRow, true);
							break;
						}	
					}
					else
					{
						// Backward waits for the current row and then selects the row whose key
						// was seen just before it, held in nextPrevIndex; e.g. keys 1, 2, 3 with
						// current 3 select 2. A current key of 1 never matches, so stepping back
						// from it reports end of record.
						if((index ==  currentIndex) && (index != 1) )
						{
							DataRow[] drNextRows = myState.Data.Table.Select("gcUniquekey=" + nextPrevIndex);
							if(drNextRows.Length == 1)
							{
								DataRow dr = drNextRows[0];
								int position = dr["gcPosition"].CastToInt();
								int addressServicePositionKey = dr["gcAddressServicePositionKey"].CastToInt();
								int addressKey = dr["gcAddressKey"].CastToInt();
								this.SaveStateValue(m_CURRENTPOSITION, position);
								this.SaveStateValue(m_ADDRESSSERVICEPOSITIONKEY, addressServicePositionKey);
								this.SaveStateValue(m_CURRENTADDRESSKEY, addressKey);
								this.SaveStateValue(m_CURRENTINDEXONGRID, nextPrevIndex);
								success = true;
								myState.SelectRow(dr, true);
								break;
							}	
						}	
					}
					// The backward branch relies on this running record of the previous row's key.
					// It starts at 1, so a current row that comes first in the table steps to key
					// 1.
					nextPrevIndex = index;
				}
			}
			if(!success)
			{
				myResult += new Result(this, AppletResultCodes.ENDOFRECORD, ResultSeverity.Error, "End of record reached.");
			}
			return myResult;
		}
	}

}//namespace
