<%@ Control Language="C#" Inherits="Welririx.Property.MeterReadingGrid" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The meter readings of a service position (swapped into uccMeterReadingGrid by PopulateMeterReadingsGrid).
     Column IDs and binds are the columns of CreateMeterReadingsDataTable; the applet hides gcReading or
     gcHighReading/gcLowReading by ID, so those three must be here. --%>
<w:GroupBox ID="gbMeterReadings" runat="server" GroupBoxTitle="Meter readings">
  <w:Grid ID="gdReadings" runat="server" PrimaryColumn="gcReadingKey">
    <w:GridColumn ID="gcReadingKey" runat="server" Bind="gcReadingKey" HeaderText="Key" Visible="false" />
    <w:GridColumn ID="gcReadingDate" runat="server" Bind="gcReadingDate" HeaderText="Date" />
    <w:GridColumn ID="gcReading" runat="server" Bind="gcReading" HeaderText="Reading" />
    <w:GridColumn ID="gcHighReading" runat="server" Bind="gcHighReading" HeaderText="High reading" />
    <w:GridColumn ID="gcLowReading" runat="server" Bind="gcLowReading" HeaderText="Low reading" />
    <w:GridColumn ID="gcUsage" runat="server" Bind="gcUsage" HeaderText="Usage" />
    <w:GridColumn ID="gcBillable" runat="server" Bind="gcBillable" HeaderText="Billable" />
    <w:GridColumn ID="gcReadBy" runat="server" Bind="gcReadBy" HeaderText="Read by" />
    <w:GridColumn ID="gcSource" runat="server" Bind="gcSource" HeaderText="Source" />
    <w:GridColumn ID="gcReason" runat="server" Bind="gcReason" HeaderText="Reason" />
    <w:GridColumn ID="gcNoRead" runat="server" Bind="gcNoRead" HeaderText="No read" />
    <w:GridColumn ID="gcAudit" runat="server" Bind="gcAudit" HeaderText="Audit" />
    <w:GridColumn ID="gcReaderCode" runat="server" Bind="gcReaderCode" HeaderText="Reader code" />
    <w:GridColumn ID="gcProblemCode" runat="server" Bind="gcProblemCode" HeaderText="Problem code" />
    <w:GridColumn ID="gcEstimate" runat="server" Bind="gcEstimate" HeaderText="Estimate" />
    <w:GridColumn ID="gcInitial" runat="server" Bind="gcInitial" HeaderText="Initial" />
    <w:GridColumn ID="gcFinal" runat="server" Bind="gcFinal" HeaderText="Final" />
    <w:GridColumn ID="gcCycle" runat="server" Bind="gcCycle" HeaderText="Cycle" />
    <w:GridColumn ID="gcReadyToBill" runat="server" Bind="gcReadyToBill" HeaderText="Ready to bill" />
    <w:GridColumn ID="gcFieldNotes" runat="server" Bind="gcFieldNotes" HeaderText="Field notes" />
    <w:GridColumn ID="gcInspection" runat="server" Bind="gcInspection" HeaderText="Inspection" />
    <w:GridColumn ID="gcCorrected" runat="server" Bind="gcCorrected" HeaderText="Corrected" />
  </w:Grid>
</w:GroupBox>
