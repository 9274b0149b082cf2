<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:SearchGridLayout ID="SearchGridLayout1" runat="server">
  <div><w:EditBox ID="ebSubHouseName" runat="server" LabelText="Sub-unit / flat" Bind="Address.SubUnitHouseName" /></div>
  <div><w:EditBox ID="ebHouseName" runat="server" LabelText="House name" Bind="Address.HouseName" /></div>
  <div><w:EditBox ID="ebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" /></div>
  <div><w:EditBox ID="ebStName" runat="server" LabelText="Street" Bind="Address.StreetName" /></div>
  <div><w:EditBox ID="ebLocality" runat="server" LabelText="Locality" Bind="Address.Locality" /></div>
  <div><w:EditBox ID="ebLocality2" runat="server" LabelText="Locality 2" Bind="Address.Locality2" /></div>
  <div><w:EditBox ID="ebTown" runat="server" LabelText="Town" Bind="Address.Town" /></div>
  <div><w:EditBox ID="ebCounty" runat="server" LabelText="County" Bind="Address.County" /></div>
  <div><w:EditBox ID="ebPostCode" runat="server" LabelText="Postcode" Bind="Address.PostCode" /></div>
  <w:Grid ID="Grid1" runat="server" Rule="Rule_SelectInGrid" PrimaryColumn="Address.AddressKey">
    <w:GridColumn ID="gridColumn1" runat="server" Bind="Address.SubUnitHouseName" HeaderText="Sub-unit / flat" />
    <w:GridColumn ID="gridColumn2" runat="server" Bind="Address.HouseName" HeaderText="House name" />
    <w:GridColumn ID="gridColumn3" runat="server" Bind="Address.HouseNumber" HeaderText="House number" />
    <w:GridColumn ID="gridColumn4" runat="server" Bind="Address.StreetName" HeaderText="Street" />
    <w:GridColumn ID="gridColumn5" runat="server" Bind="Address.Street2Name" HeaderText="Street 2" />
    <w:GridColumn ID="gridColumn6" runat="server" Bind="Address.Street3Name" HeaderText="Street 3" />
    <w:GridColumn ID="gridColumn7" runat="server" Bind="Address.Locality" HeaderText="Locality" />
    <w:GridColumn ID="gridColumn8" runat="server" Bind="Address.Locality2" HeaderText="Locality 2" />
    <w:GridColumn ID="gridColumn9" runat="server" Bind="Address.Town" HeaderText="Town" />
    <w:GridColumn ID="gridColumn10" runat="server" Bind="Address.County" HeaderText="County" />
    <w:GridColumn ID="gridColumn11" runat="server" Bind="Address.PostCode" HeaderText="Postcode" />
    <w:GridColumn ID="gridColumn12" runat="server" Bind="Address.AddressKey" HeaderText="Key" />
  </w:Grid>
</w:SearchGridLayout>
