<%@ Control Language="C#" Inherits="Welririx.Property.AddressServicePositionsGrid" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The service positions of an address service (swapped into uccServicePosGrid, which DynamicGUI builds into
     gaQtyGarbageServicePosField). Rows come from BuildAddressServicePositionDataTable; a row click posts
     OnEditAddressServicePosition with the row's gcUniqueKey. --%>
<w:GroupArea ID="gaServicePos" runat="server" Title="Service positions">
  <w:Grid ID="gdAddressServicePosition" runat="server" Rule="OnEditAddressServicePosition" DeleteRule="OnRemoveAddressServicePosition" PrimaryColumn="gcUniqueKey" CanAdd="true" CanDelete="true">
    <w:GridColumn ID="gcAddressServicePositionKey" runat="server" Bind="gcAddressServicePositionKey" HeaderText="Position key" Visible="false" />
    <w:GridColumn ID="gcAddressKey" runat="server" Bind="gcAddressKey" HeaderText="Address key" Visible="false" />
    <w:GridColumn ID="gcPosition" runat="server" Bind="gcPosition" HeaderText="Position" />
    <w:GridColumn ID="gcAddress" runat="server" Bind="gcAddress" HeaderText="Address" />
    <w:GridColumn ID="gcBillable" runat="server" Bind="gcBillable" HeaderText="Billable %" />
    <w:GridColumn ID="gcSubtractive" runat="server" Bind="gcSubtractive" HeaderText="Subtractive" />
    <w:GridColumn ID="gcMeterId" runat="server" Bind="gcMeterId" HeaderText="Meter ID" />
    <w:GridColumn ID="gcMeterType" runat="server" Bind="gcMeterType" HeaderText="Meter type" />
    <w:GridColumn ID="gcRouteSequence" runat="server" Bind="gcRouteSequence" HeaderText="Route - sequence" />
    <w:GridColumn ID="gcInstalledDate" runat="server" Bind="gcInstalledDate" HeaderText="Installed" />
    <w:GridColumn ID="gcCompound" runat="server" Bind="gcCompound" HeaderText="Compound" />
    <w:GridColumn ID="gcUniqueKey" runat="server" Bind="gcUniqueKey" HeaderText="#" Visible="false" />
  </w:Grid>
  <div>
    <w:Button ID="btnAddServicePosition" runat="server" Text="Add" Rule="OnAddAddressServicePosition" />
  </div>
</w:GroupArea>
