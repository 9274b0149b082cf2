<%@ Control Language="C#" Inherits="Welririx.Property.AddressServicePositions" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- One service position (swapped into uccServicePos of AddressServicePositionPopUp.aspx).
     SetControlsIDAndValues walks the direct children of gaServicePos and puts "DummyAddressServicePosition"
     in front of the binds of ebPosition, ebConsumePer, chkSubtractive, AddressCtrl and ddbCompoundMeter:
     their binds here are therefore the property path starting with a dot. --%>
<w:GroupArea ID="gaServicePos" runat="server" Title="Service position">
  <div><w:EditBox ID="ebPosition" runat="server" LabelText="Position" Bind=".Position" TextFormat="IntegerNN" /></div>
  <w:AddressControl ID="AddressCtrl" runat="server" Moniker="Welririx.Property.AddrUSFullApplet" Bind=".Address" GroupTitle="Address" />
  <div><w:EditBox ID="ebConsumePer" runat="server" LabelText="Consumption %" Bind=".ConsumptionPercentage" TextFormat="Decimal" /></div>
  <div><w:CheckBox ID="chkSubtractive" runat="server" LabelText="Subtractive" Bind=".IsSubtractive" /></div>
  <div><w:DropDownBox ID="ddbCompoundMeter" runat="server" LabelText="Register to use" Bind=".MeterRegisterToUse" ListBindEnum=".MeterRegisterToUse" /></div>
  <div>
    <w:Label ID="lblLoadMeterDetails" runat="server" Text="Meter details" />
    <w:Button ID="btnLoadMeterDetails" runat="server" Text="Load meter details" Rule="OnClickLoadMeterDetails" />
  </div>
  <div><w:EditBox ID="ebMeterID" runat="server" LabelText="Meter ID" Enabled="false" /></div>
  <div><w:EditBox ID="ebMeterType" runat="server" LabelText="Meter type" Enabled="false" /></div>
  <div><w:EditBox ID="ebInstalledDate" runat="server" LabelText="Installed" TextFormat="Date" Enabled="false" /></div>
  <div><w:EditBox ID="ebRouteID" runat="server" LabelText="Route" Enabled="false" /></div>
  <div><w:EditBox ID="ebRouteSeq" runat="server" LabelText="Route sequence" Enabled="false" /></div>
  <%-- Declared by the code-behind, read or bound by no applet: kept, not shown. --%>
  <w:Label ID="InitMtrRead" runat="server" Text="Initial meter reading" Visible="false" />
  <w:EditBox ID="ebInitMtrReading" runat="server" LabelText="Initial reading" TextFormat="Decimal" Visible="false" />
  <w:Label ID="lblGetFinalMtrReadings" runat="server" Text="Get final meter readings" Visible="false" />
  <w:EditBox ID="ebFinalMtrReading" runat="server" LabelText="Final reading" TextFormat="Decimal" Visible="false" />
  <w:EditBox ID="ebStartDate" runat="server" LabelText="Start date" TextFormat="Date" Visible="false" />
  <w:EditBox ID="ebStopDate" runat="server" LabelText="Stop date" TextFormat="Date" Visible="false" />
  <w:EditBox ID="EditBox7" runat="server" Visible="false" />
  <%-- PopulateMeterReadingsGrid swaps MeterReadingGrid.ascx (the shown grid gdReadings) in here. --%>
  <w:UserControlContainer ID="uccMeterReadingGrid" runat="server" />
  <%-- The code-behind's own gdReadings comes after the container, so FindControl("gdReadings") finds the swapped-in
       one first; both share the applet's grid state "gdReadings". Hidden so the readings are not shown twice. --%>
  <w:Grid ID="gdReadings" runat="server" PrimaryColumn="gcReadingKey" Visible="false">
    <w:GridColumn ID="gcReadingKey" runat="server" Bind="gcReadingKey" HeaderText="Key" Visible="false" />
    <w:GridColumn ID="gcReadingDate" runat="server" Bind="gcReadingDate" HeaderText="Date" />
    <w:GridColumn ID="gcMeterID" runat="server" Bind="gcMeterID" HeaderText="Meter" />
    <w:GridColumn ID="gcReading" runat="server" Bind="gcReading" HeaderText="Reading" />
    <w:GridColumn ID="gcHighReading" runat="server" Bind="gcHighReading" HeaderText="High reading" />
    <w:GridColumn ID="gcLowReading" runat="server" Bind="gcLowReading" HeaderText="Low reading" />
    <w:GridColumn ID="gcUsage" runat="server" Bind="gcUsage" HeaderText="Usage" />
    <w:GridColumn ID="gcBillable" runat="server" Bind="gcBillable" HeaderText="Billable" />
    <w:GridColumn ID="gcCycle" runat="server" Bind="gcCycle" HeaderText="Cycle" />
    <w:GridColumn ID="gcNoRead" runat="server" Bind="gcNoRead" HeaderText="No read" />
    <w:GridColumn ID="gcAudit" runat="server" Bind="gcAudit" HeaderText="Audit" />
    <w:GridColumn ID="gcReaderCode" runat="server" Bind="gcReaderCode" HeaderText="Reader code" />
    <w:GridColumn ID="gcProbCode" runat="server" Bind="gcProblemCode" HeaderText="Problem code" />
    <w:GridColumn ID="gcEstimate" runat="server" Bind="gcEstimate" HeaderText="Estimate" />
    <w:GridColumn ID="gcInitial" runat="server" Bind="gcInitial" HeaderText="Initial" />
    <w:GridColumn ID="gcFinal" runat="server" Bind="gcFinal" HeaderText="Final" />
    <w:GridColumn ID="gcReadyToBill" runat="server" Bind="gcReadyToBill" HeaderText="Ready to bill" />
    <w:GridColumn ID="gcReadBy" runat="server" Bind="gcReadBy" HeaderText="Read by" />
    <w:GridColumn ID="gcSource" runat="server" Bind="gcSource" HeaderText="Source" />
    <w:GridColumn ID="gcReason" runat="server" Bind="gcReason" HeaderText="Reason" />
    <w:GridColumn ID="gcFieldNotes" runat="server" Bind="gcFieldNotes" HeaderText="Field notes" />
    <w:GridColumn ID="gcInspection" runat="server" Bind="gcInspection" HeaderText="Inspection" />
    <w:GridColumn ID="gcCorrected" runat="server" Bind="gcCorrected" HeaderText="Corrected" />
  </w:Grid>
</w:GroupArea>
