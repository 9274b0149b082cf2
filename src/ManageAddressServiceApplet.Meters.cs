/*
 * Loads meter data for one address service position into an applet view. GetMeterDetails finds the
 * asset currently at an address position and loads its ID, key, unit type code and installed date
 * from the matching water, sewer or storm meter component. GetRouteAddressInfo looks up the route
 * ID and sequence number for an address. SetControlsIDAndValues writes these values into a group
 * area's controls and prefixes some of their bindings. PopulateMeterReadingsGrid builds a
 * 22-column table with CreateMeterReadingsDataTable, fills it from the meter's reading collection
 * and pushes it either into a newly swapped grid user control or into saved grid state. Every
 * method returns a Result that gathers component results and its own fatal messages, and each
 * component is created for the call through NewComponent with a moniker field and the current
 * user.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Interfaces;
using Welririx.UI.Web.Controls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
// - UI
using Welririx.UI.Web;
using Welririx.UI.Web.PresentationFramework;
using Welririx.UI.Web.HelperClasses;
using Welririx.UI.Web.Search.Controls;
using Welririx.UI.Web.Search.SearchFramework;
// - Components referencing..
using Welririx.Property;
using Welririx.AssetManagement;
using Welririx.Billing;

namespace Welririx.Property
{
    public partial class ManageAddressServiceApplet : Welririx.UI.Web.InfoViewerApplet
    {
        /// <summary>
        /// To generate Meter readings grid.
        /// </summary>
        private Result PopulateMeterReadingsGrid(ServiceDefinitionAssetType p_eAssetType, string p_sMeterType, DateTime p_dtInstalledDate, int p_iAssetKey, string controlSuffix)
        {
            // eResult collects each step's Result through +=. Later stages run only while
            // IsSuccess holds, so one failed step skips the rest of the loading and ends at the
            // summary error message at the bottom.
            Result eResult = Result.Success;
            // Set when any reading's meter is configured HighAndLow, and it is never cleared
            // during the loop. Together with the water asset type, it decides which reading
            // columns are hidden in the grid.
            bool bIsDualAndHighLowMeter = NullDefault.BoolDefault;
            // The table is filled in place: CreateMeterReadingsDataTable adds the schema before
            // any rows are added.
            DataTable dtMeterReadingInfo = new DataTable();

            //-- Create schema.. 
            eResult += this.CreateMeterReadingsDataTable(ref dtMeterReadingInfo);

            // Only water, storm and sewer are handled. Any other asset type adds no rows and no
            // error, so the grid is later loaded with an empty table.
            if (p_eAssetType == ServiceDefinitionAssetType.WaterMeter)
            {
                // The as-cast yields null if NewComponent returns something that is not a water
                // reading collection. That case is reported below as a fatal NULLComponent result.
                Welririx.AssetManagement.Water.IMeterReadingCollection waterReadingColl = this.NewComponent(m_WATERMETERSMoniker, CurrentUser) as Welririx.AssetManagement.Water.IMeterReadingCollection;
                if (waterReadingColl != null)
                {
                    // The collection is tied to the meter through this property, not through a
                    // fetch argument, so the property is assigned before GetWaterMeterReadings
                    // runs with the installed date.
                    waterReadingColl.WaterMeter = p_iAssetKey;
                    eResult += waterReadingColl.GetWaterMeterReadings(p_dtInstalledDate);
                    if (eResult.IsSuccess)
                    {
                        foreach (Welririx.AssetManagement.Water.IMeterReading waterMeterReading in waterReadingColl)
                        {
                            double dHighReadingInHCF = NullDefault.DoubleDefault;
                            double dLowReadingInHCF = NullDefault.DoubleDefault;
                            double dCompoundUsageInHCF = NullDefault.DoubleDefault;
                            double dHighLowBillableUsageInHCF = NullDefault.DoubleDefault;

                            // HighAndLow meters fill the separate high and low columns and take
                            // the compound usage figures. Other water meters leave high and low at
                            // the default double and take plain Usage and BillableUsage.
                            if (waterMeterReading.WaterMeter.UnitType.Configuration.Equals(Welririx.AssetManagement.Water.MeterRegisterConfig.HighAndLow))
                            {
                                dHighReadingInHCF = waterMeterReading.HighReading;
                                // The meter's Reading is the low register here. It goes into
                                // gcLowReading and also, through the first Reading argument of
                                // Rows.Add, into gcReading, which the grid hides for these meters.
                                dLowReadingInHCF = waterMeterReading.Reading;
                                dCompoundUsageInHCF = waterMeterReading.CompoundUsage;
                                dHighLowBillableUsageInHCF = waterMeterReading.CompoundBillableUsage;
                                bIsDualAndHighLowMeter = true;
                            }
                            else
                            {
                                dCompoundUsageInHCF = waterMeterReading.Usage;
                                dHighLowBillableUsageInHCF = waterMeterReading.BillableUsage;
                            }
                            // Rows.Add maps values by position onto the 22 columns from
                            // CreateMeterReadingsDataTable, so the argument order and types must
                            // match that schema. Too many values, or a value that cannot convert
                            // to its column's type, makes Add throw, and nothing in this method
                            // catches it.
                            dtMeterReadingInfo.Rows.Add(waterMeterReading.ReadingKey, waterMeterReading.ReadingDateTime, waterMeterReading.ReadBy.Name, waterMeterReading.Source.Code,
                                waterMeterReading.Reason.Code, waterMeterReading.Reading, dCompoundUsageInHCF, dHighLowBillableUsageInHCF, waterMeterReading.IsNoRead, waterMeterReading.IsAudit,
                                waterMeterReading.ReaderCode.Code, waterMeterReading.ProblemCode.Code, waterMeterReading.IsEstimate, waterMeterReading.IsInitial, waterMeterReading.IsFinal,
                                waterMeterReading.IsCycle, waterMeterReading.IsReadyToBill, waterMeterReading.FieldNotes, waterMeterReading.Inspection, waterMeterReading.IsCorrected,
                                dHighReadingInHCF, dLowReadingInHCF);
                        }
                    }
                }
                else
                {
                    eResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Fatal, "Null Component Water.MeterReadingCollection in Complist in PopulateMeterReadingsGrid().");
                }
            }
            else if (p_eAssetType == ServiceDefinitionAssetType.StormMeter)
            {
                // Storm follows the water flow: create the collection, set its meter key, fetch
                // with the installed date, then add one row per reading.
                Welririx.AssetManagement.Storm.IMeterReadingCollection stormReadingColl = this.NewComponent(m_STORMMETERSMoniker, CurrentUser) as Welririx.AssetManagement.Storm.IMeterReadingCollection;
                if (stormReadingColl != null)
                {
                    stormReadingColl.StormMeter = p_iAssetKey;
                    eResult += stormReadingColl.GetStormMeterReadings(p_dtInstalledDate);
                    if (eResult.IsSuccess)
                    {
                        foreach (Welririx.AssetManagement.Storm.IMeterReading stormMeterReading in stormReadingColl)
                        {
                            // Storm readings supply no no-read, audit or problem code, so those
                            // columns get false, false and an empty string. Both high and low
                            // columns get the default double, so only gcReading stays visible for
                            // these rows.
                            dtMeterReadingInfo.Rows.Add(stormMeterReading.ReadingKey, stormMeterReading.ReadingDateTime, stormMeterReading.ReadBy.Name, stormMeterReading.Source.Code,
                                stormMeterReading.Reason.Code, stormMeterReading.Reading, stormMeterReading.Usage, stormMeterReading.BillableUsage, false, false,
                                stormMeterReading.ReaderCode.Code, "", stormMeterReading.IsEstimate, stormMeterReading.IsInitial, stormMeterReading.IsFinal, stormMeterReading.IsCycle, stormMeterReading.IsReadyToBill, 
                                stormMeterReading.FieldNotes, stormMeterReading.Inspection, stormMeterReading.IsCorrected, NullDefault.DoubleDefault, NullDefault.DoubleDefault);
                        }
                    }
                }
                else
                {
                    eResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Fatal, "Null Component Storm.MeterReadingCollection in Complist in PopulateMeterReadingsGrid().");
                }
            }
            else if (p_eAssetType == ServiceDefinitionAssetType.SewerMeter)
            {
                // Sewer mirrors the storm branch, with the collection keyed through SewerMeter and
                // fetched by GetSewerMeterReadings.
                Welririx.AssetManagement.Sewer.IMeterReadingCollection sewerReadingColl = this.NewComponent(m_SEWERMETERSMoniker, CurrentUser) as Welririx.AssetManagement.Sewer.IMeterReadingCollection;
                if (sewerReadingColl != null)
                {
                    sewerReadingColl.SewerMeter = p_iAssetKey;
                    eResult += sewerReadingColl.GetSewerMeterReadings(p_dtInstalledDate);

                    if (eResult.IsSuccess)
                    {
                        foreach (Welririx.AssetManagement.Sewer.IMeterReading sewerMeterReading in sewerReadingColl)
                        {
                            // The row layout is the same as storm's: fixed false flags, an empty
                            // problem code and default high and low values.
                            dtMeterReadingInfo.Rows.Add(sewerMeterReading.ReadingKey, sewerMeterReading.ReadingDateTime, sewerMeterReading.ReadBy.Name, sewerMeterReading.Source.Code,
                                sewerMeterReading.Reason.Code, sewerMeterReading.Reading, sewerMeterReading.Usage, sewerMeterReading.BillableUsage, false, false,
                                sewerMeterReading.ReaderCode.Code, "", sewerMeterReading.IsEstimate, sewerMeterReading.IsInitial, sewerMeterReading.IsFinal, sewerMeterReading.IsCycle, sewerMeterReading.IsReadyToBill, 
                                sewerMeterReading.FieldNotes, sewerMeterReading.Inspection, sewerMeterReading.IsCorrected, NullDefault.DoubleDefault, NullDefault.DoubleDefault);
                        }
                    }
                }
                else
                {
                    eResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Fatal, "Null Component Sewer.MeterReadingCollection in Complist in PopulateMeterReadingsGrid().");
                }
            }

            //-- Load grid.
            if (eResult.IsSuccess)
            {
                // If the container control exists on the page, the grid user control is swapped
                // into it and filled directly. Otherwise the table goes into the grid's saved
                // state.
                Control compMeterReadingContainer = this.FindControl(m_MeterReadingUCC);
                if (compMeterReadingContainer != null)
                {
                    string strContainerUCCName = ((UserControlContainer)compMeterReadingContainer).ClientID;

                    //-- Loan user control.
                    eResult += this.SwapView(m_MeterReadingUCC, this.PagePath + @"/MeterReadingGrid.ascx");

                    //-- Populate grid/view..
                    if (eResult.IsSuccess)
                    {
                        // The grid is looked up only after SwapView, because it lives in the
                        // loaded MeterReadingGrid.ascx. If it is not found, no data is shown and
                        // eResult stays successful.
                        Grid thegdMeterReading = FindControl(m_READINGSGrid) as Grid;
                        if (thegdMeterReading != null)
                        {
                            //-- High low reading will not be there for non-high low meters.
                            if (p_eAssetType == ServiceDefinitionAssetType.WaterMeter && bIsDualAndHighLowMeter == true)
                            {
                                // High/low water meters show the high and low columns and hide the
                                // single reading. Every other case, including ordinary water
                                // meters and all storm and sewer meters, shows gcReading and hides
                                // high and low.
                                thegdMeterReading.Columns["gcReading"].Visible = false;
                            }
                            else
                            {
                                thegdMeterReading.Columns["gcHighReading"].Visible = false;
                                thegdMeterReading.Columns["gcLowReading"].Visible = false;
                            }

                            //-- Push data.
                            if (eResult.IsSuccess)
                            {
                                // Column visibility is set before the data is added, on the grid
                                // found inside the freshly swapped control.
                                eResult += thegdMeterReading.AddData(dtMeterReadingInfo, false);
                            }
                        }
                    }
                }
                else
                {
                    //-- Push it to the grid state..
                    GridState meterreadingGrid = (GridState)this.GetControlValContaining(m_READINGSGrid);
                    // ClearData and the first Refresh run before AddData so the state starts from
                    // no rows, and the second Refresh follows the add. Column visibility is not
                    // adjusted on this path.
                    eResult += meterreadingGrid.ClearData();
                    eResult += meterreadingGrid.Refresh(true);
                    eResult += meterreadingGrid.AddData(dtMeterReadingInfo, false);
                    eResult += meterreadingGrid.Refresh(true);
                }
            }

            //-- Error..
            if (!eResult.IsSuccess)
            {
                // This summary is added on top of whatever failure came earlier, so the caller
                // receives both the original cause and this message.
                eResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Fatal, "Unable to load meter readings in PopulateMeterReadingsGrid().");
            }

            return eResult;
        }

        /// <summary>
        /// To get Decorator ID.
        /// </summary>
        private Result GetDecoratorID(string p_ControlName, out string p_sDecoratorID)
        {
            Result eResult = Result.Success;
            // The out value keeps this default in every case where no prefix is found.
            p_sDecoratorID = NullDefault.StringDefault;
            string strDecoratedControl = NullDefault.StringDefault;

            // GetDecoratedName comes from the base applet and returns the control name with any
            // decoration attached.
            strDecoratedControl = base.GetDecoratedName(p_ControlName);
            if (strDecoratedControl != null && strDecoratedControl != NullDefault.StringDefault)
            {
                // IndexOf finds the first occurrence of the plain name. For example, the decorated
                // name "pos2_ebMeter" with the control "ebMeter" gives index 5, and Substring(0,
                // 5) yields "pos2_". An index of 0 (no prefix) or -1 (name not present) leaves the
                // default.
                int iControlIndex = strDecoratedControl.IndexOf(p_ControlName);
                if (iControlIndex > 0)
                {
                    p_sDecoratorID = strDecoratedControl.Substring(0, iControlIndex);
                }
            }

            // Always returns success. A missing prefix is signalled only by the default output
            // value.
            return eResult;
        }

        /// <summary>
        /// To generate readings datatable
        /// </summary>
        private Result CreateMeterReadingsDataTable(ref DataTable p_dtMeterReadings)
        {
            Result eResult = Result.Success;
            try
            {
                // Column order is the contract for the positional Rows.Add calls in
                // PopulateMeterReadingsGrid: key, date, three text columns, reading, usage,
                // billable, flags and codes, notes, inspection, corrected, then high and low.
                // Adding a name that already exists throws, so the table passed in must not
                // already have these columns.
                p_dtMeterReadings.Columns.Add(new DataColumn("gcReadingKey", typeof(int)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcReadingDate", typeof(DateTime)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcReadBy", typeof(string)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcSource", typeof(string)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcReason", typeof(string)));
                // gcReading, gcHighReading and gcLowReading are also the grid column keys that
                // PopulateMeterReadingsGrid hides by meter configuration.
                p_dtMeterReadings.Columns.Add(new DataColumn("gcReading", typeof(double)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcUsage", typeof(double)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcBillable", typeof(double)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcNoRead", typeof(bool)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcAudit", typeof(bool)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcReaderCode", typeof(string)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcProblemCode", typeof(string)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcEstimate", typeof(bool)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcInitial", typeof(bool)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcFinal", typeof(bool)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcCycle", typeof(bool)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcReadyToBill", typeof(bool)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcFieldNotes", typeof(string)));
                // Inspection is typed int, so each reading's Inspection value must convert to int
                // when its row is added.
                p_dtMeterReadings.Columns.Add(new DataColumn("gcInspection", typeof(int)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcCorrected", typeof(bool)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcHighReading", typeof(double)));
                p_dtMeterReadings.Columns.Add(new DataColumn("gcLowReading", typeof(double)));
            }
            catch (Exception)
            {
                // The exception itself is discarded and only this fatal result reports the
                // failure. Columns added before the throw stay on the table.
                eResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Fatal, "Unable to create meter readings datatable in CreateMeterReadingsDataTable().");
            }

            return eResult;
        }

        /// <summary>
        /// To get route address information from RouteAddress component.
        /// </summary>
        private Result GetRouteAddressInfo(int p_iAddressKey, int p_iPositions, out string p_sRouteID, out int p_iRouteSeq)
        {
            Result eResult = Result.Success;

            //-- Init..
            p_sRouteID = NullDefault.StringDefault;
            // Both outputs are assigned before any branch, so they hold defaults on every failure
            // path.
            p_iRouteSeq = NullDefault.IntDefault;

            Welririx.MeterManagement.Water.IRouteAddresses routeAddress = this.NewComponent(m_ROUTEADDRESSEMoniker, CurrentUser) as Welririx.MeterManagement.Water.IRouteAddresses;
            if (routeAddress != null)
            {
                // The address key and p_iPositions pass straight through to the lookup. Route ID
                // and sequence number are read from the component only after a successful lookup.
                eResult += routeAddress.GetRouteAddressInformation(p_iAddressKey, p_iPositions);
                if (eResult.IsSuccess)
                {
                    p_sRouteID = routeAddress.Route.RouteId;
                    p_iRouteSeq = routeAddress.SequenceNumber;
                }

                if (!eResult.IsSuccess)
                {
                    // A failed lookup gets this fatal message added after the component's own
                    // result.
                    eResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Fatal, "Unable to load RouteAddressesInformation in GetRouteAddressInfo().");
                }
            }
            else
            {
                // Reached when NewComponent's result is not an IRouteAddresses. The outputs stay
                // at their defaults.
                eResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Fatal, "Unable to create object of RouteAddresses in GetRouteAddressInfo().");
            }

            return eResult;
        }

        /// <summary>
        /// To get meter details based on the position.
        /// </summary>
        private Result GetMeterDetails(ServiceDefinitionAssetType p_eAssetType, int p_iPosition, int p_iAddressKey,
            out string p_sMeterID, out string p_sMeterType, out DateTime p_dtInstalledDateTime, out bool p_bIsCompoundDualMeter, out int p_iAssetKey)
        {
            Result eResult = Result.Success;

            //-- Init..
            p_sMeterID = NullDefault.StringDefault;
            p_sMeterType = NullDefault.StringDefault;
            // Every output gets a default first, so on any failure the caller receives these
            // values. p_bIsCompoundDualMeter starts false, and only the water branch can set it.
            p_dtInstalledDateTime = NullDefault.DateTimeDefault;
            p_bIsCompoundDualMeter = false;
            p_iAssetKey = NullDefault.IntDefault;

            ILocationHistory locationHistory = this.NewComponent(m_LOCATIONHISTORYMoniker, CurrentUser) as ILocationHistory;
            if (locationHistory != null)
            {
                // The lookup is by address key and position, with the asset type enum passed as
                // its integer value. The location history then exposes the asset currently placed
                // there.
                eResult += locationHistory.GetCurrentAsset(p_iAddressKey, p_iPosition, Converter.CastToInt(p_eAssetType));
                // If GetCurrentAsset fails, this method adds no message of its own. The
                // component's result is returned and all outputs keep their defaults.
                if (eResult.IsSuccess)
                {
                    // ID and key come from the location history for any asset type. For an asset
                    // type other than water, sewer or storm, these two are the only outputs set.
                    p_sMeterID = locationHistory.Asset.ID;
                    p_iAssetKey = locationHistory.Asset.AssetKey;

                    if (p_eAssetType.Equals(ServiceDefinitionAssetType.WaterMeter))
                    {
                        // The type code and installed date need a second load of the type-specific
                        // meter by the location history's asset ID.
                        Welririx.AssetManagement.Water.IWaterMeter waterMeter = this.NewComponent(m_WATERMETERMoniker, CurrentUser) as Welririx.AssetManagement.Water.IWaterMeter;
                        if (waterMeter != null)
                        {
                            waterMeter.ID = locationHistory.Asset.ID;
                            eResult += waterMeter.LoadByID();
                            if (eResult.IsSuccess)
                            {
                                p_sMeterType = waterMeter.UnitType.Code;
                                p_dtInstalledDateTime = waterMeter.InstalledDate;
                                // Only the HighAndLow register configuration marks a compound dual
                                // meter. This is the same test PopulateMeterReadingsGrid applies
                                // to each reading's meter.
                                if (waterMeter.UnitType.Configuration == Welririx.AssetManagement.Water.MeterRegisterConfig.HighAndLow)
                                {
                                    p_bIsCompoundDualMeter = true;
                                }
                            }
                        }
                        else
                        {
                            eResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Fatal, "Unable to create object of WaterMeter in GetMeterDetails().");
                        }
                    }
                    else if (p_eAssetType.Equals(ServiceDefinitionAssetType.SewerMeter))
                    {
                        // Sewer and storm meters have no register configuration check, so their
                        // compound flag stays false.
                        Welririx.AssetManagement.Sewer.ISewerMeter SewerMeter = this.NewComponent(m_SEWERMETERMoniker, CurrentUser) as Welririx.AssetManagement.Sewer.ISewerMeter;
                        if (SewerMeter != null)
                        {
                            SewerMeter.ID = locationHistory.Asset.ID;
                            eResult += SewerMeter.LoadByID();
                            if (eResult.IsSuccess)
                            {
                                p_sMeterType = SewerMeter.UnitType.Code;
                                p_dtInstalledDateTime = SewerMeter.InstalledDate;
                            }
                        }
                        else
                        {
                            eResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Fatal, "Unable to create object of SewerMeter in GetMeterDetails().");
                        }
                    }
                    else if (p_eAssetType.Equals(ServiceDefinitionAssetType.StormMeter))
                    {
                        Welririx.AssetManagement.Storm.IStormMeter stormMeter = this.NewComponent(m_STORMMETERMoniker, CurrentUser) as Welririx.AssetManagement.Storm.IStormMeter;
                        if (stormMeter != null)
                        {
                            stormMeter.ID = locationHistory.Asset.ID;
                            eResult += stormMeter.LoadByID();
                            if (eResult.IsSuccess)
                            {
                                p_sMeterType = stormMeter.UnitType.Code;
                                p_dtInstalledDateTime = stormMeter.InstalledDate;
                            }
                        }
                        else
                        {
                            eResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Fatal, "Unable to create object of StormMeter in GetMeterDetails().");
                        }
                    }
                }
            }
            else
            {
                eResult += new Result(this, AppletResultCodes.NULLComponent, ResultSeverity.Fatal, "Unable to create object of LocationHistory in GetMeterDetails().");
            }

            return eResult;
        }

        /// <summary>
        /// To set id post decoration done for duplicate key issue on view, and values if record exists.
        /// </summary>
        private Result SetControlsIDAndValues(Welririx.UI.Web.Controls.GroupArea p_gaServiceDefOptions, string p_sMeterID, string p_sMeterType, DateTime p_dtInstalledDateTime,
            string p_sRouteID, int p_iRouteSeq, int p_iAddressServicePositionKey, bool p_bIsCompoundDualMeter)
        {
            Result eResult = Result.Success;

            try
            {
                // Only the group area's direct children are enumerated, so controls nested deeper
                // are not visited. Each child is matched first by type, then by its ID against the
                // m_ name fields.
                IEnumerator controlEnum = p_gaServiceDefOptions.Controls.GetEnumerator();
                while (controlEnum.MoveNext())
                {
                    if (controlEnum.Current is Welririx.UI.Web.Controls.EditBox)
                    {
                        Welririx.UI.Web.Controls.EditBox ebCurrentControl = controlEnum.Current as Welririx.UI.Web.Controls.EditBox;
                        if (ebCurrentControl != null)
                        {
                            if (ebCurrentControl.ID.Equals(m_POSITIONEditBox))
                            {
                                // m_DUMMYADDRESSSERVICEPOSITION is prepended to the existing Bind
                                // on every call. Running this twice over the same controls
                                // therefore stacks the prefix.
                                ebCurrentControl.Bind = m_DUMMYADDRESSSERVICEPOSITION + ebCurrentControl.Bind;
                                // A position key above 1 makes the position box read-only, hides
                                // the load-details label and switches the address control to
                                // simple. Keys of 1 and below keep the default layout.
                                if (p_iAddressServicePositionKey > 1)
                                {
                                    ebCurrentControl.Enabled = false;
                                }
                            }
                            else if (ebCurrentControl.ID.Equals(m_CONSUMEPERCENTAGEEditBox))
                            {
                                // The consumption percentage box gets the same bind prefix as the
                                // position box, but it stays enabled at every position.
                                ebCurrentControl.Bind = m_DUMMYADDRESSSERVICEPOSITION + ebCurrentControl.Bind;
                            }
                            else if (ebCurrentControl.ID.Equals(m_METERIDEditBox))
                            {
                                // Meter ID and type are written even when they hold defaults.
                                // Installed date, route ID and route sequence are written only
                                // when they differ from their defaults, so otherwise those boxes
                                // keep whatever text they already had.
                                ebCurrentControl.Text = p_sMeterID;
                            }
                            else if (ebCurrentControl.ID.Equals(m_METERTYPEEditBox))
                            {
                                ebCurrentControl.Text = p_sMeterType;
                            }
                            else if (ebCurrentControl.ID.Equals(m_INSTALLEDDATEEditBox))
                            {
                                if (!p_dtInstalledDateTime.Equals(NullDefault.DateTimeDefault))
                                {
                                    // ToShortDateString formats with the current thread culture,
                                    // so the displayed date pattern follows the culture settings
                                    // of the request.
                                    ebCurrentControl.Text = p_dtInstalledDateTime.ToShortDateString();
                                }
                            }
                            else if (ebCurrentControl.ID.Equals(m_ROUTEIDEditBox))
                            {
                                if (!p_sRouteID.Equals(NullDefault.StringDefault))
                                {
                                    ebCurrentControl.Text = p_sRouteID;
                                }
                            }
                            else if (ebCurrentControl.ID.Equals(m_ROUTESEQUENCEEditBox))
                            {
                                if (!p_iRouteSeq.Equals(NullDefault.IntDefault))
                                {
                                    // Converter.CastToString turns the sequence number into the
                                    // box text only when it is not the integer default.
                                    ebCurrentControl.Text = Converter.CastToString(p_iRouteSeq);
                                }
                            }
                        }
                    }
                    else if (controlEnum.Current is Welririx.UI.Web.Controls.CheckBox)
                    {
                        Welririx.UI.Web.Controls.CheckBox chkCurrentControl = controlEnum.Current as Welririx.UI.Web.Controls.CheckBox;
                        // The null check covers a failed as-cast. Only the subtractive checkbox is
                        // rebound; other checkboxes are left unchanged.
                        if (chkCurrentControl != null && chkCurrentControl.ID.Equals(m_SUBTRACTIVECheckBox))
                        {
                            chkCurrentControl.Bind = m_DUMMYADDRESSSERVICEPOSITION + chkCurrentControl.Bind;
                        }
                    }
                    else if (controlEnum.Current is Welririx.UI.Web.Controls.Label)
                    {
                        Welririx.UI.Web.Controls.Label lblCurrentControl = controlEnum.Current as Welririx.UI.Web.Controls.Label;
                        if (lblCurrentControl != null)
                        {
                            // Labels change only for position keys above 1, and even then only the
                            // load-details label is hidden.
                            if (p_iAddressServicePositionKey > 1)
                            {
                                if (lblCurrentControl.ID.Equals(m_LOADMETERDETAILSLabel))
                                {
                                    lblCurrentControl.Visible = false;
                                }
                            }
                        }
                    }
                    else if (controlEnum.Current is AddressControl || controlEnum.Current is AddressControlBase)
                    {
                        // Both AddressControl and AddressControlBase instances enter this branch,
                        // but only a control that casts to AddressControlBase is changed. Anything
                        // else fails the as-cast and is skipped.
                        AddressControlBase acCurrentControl = controlEnum.Current as AddressControlBase;
                        if (acCurrentControl != null)
                        {
                            // Unlike the label, the address control's Bind is prefixed at every
                            // position. Only its type and style depend on the key.
                            acCurrentControl.Bind = m_DUMMYADDRESSSERVICEPOSITION + acCurrentControl.Bind;
                            if (p_iAddressServicePositionKey > 1)
                            {
                                acCurrentControl.Type = AddressControlBase.ControlType.Simple;
                                // Style.Add puts a Left entry of 30px into the control's inline
                                // style, alongside the switch to the simple control type.
                                acCurrentControl.Style.Add("Left", "30px");
                            }
                        }
                    }
                    else if (controlEnum.Current is DropDownBox)
                    {
                        DropDownBox ddbCurrentControl = controlEnum.Current as DropDownBox;
                        if (ddbCurrentControl != null && ddbCurrentControl.ID.Equals(m_COMPOUNDMETERDropDownBox))
                        {
                            // Both the value binding and ListBindEnum get the same prefix, so the
                            // compound meter dropdown's selection and its item list resolve under
                            // one path.
                            ddbCurrentControl.Bind = m_DUMMYADDRESSSERVICEPOSITION + ddbCurrentControl.Bind;
                            ddbCurrentControl.ListBindEnum = m_DUMMYADDRESSSERVICEPOSITION + ddbCurrentControl.ListBindEnum;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception stops the loop. Controls handled before it keep their changes, and
                // the exception message is returned inside a fatal result.
                eResult += new Result(this, AppletResultCodes.FAILEDOperation, ResultSeverity.Fatal, exception.Message + " in SetControlsIDAndValues().");
            }

            return eResult;
        }
    }
}
