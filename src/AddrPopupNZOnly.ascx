<%@ Control Language="C#" Inherits="Welririx.Property.AddrNZPopupOnly" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:SearchGridLayout ID="SearchGridLayout1" runat="server">
  <div><w:Label ID="Label1" runat="server" Text="Find an address" /></div>
  <div><w:EditBox ID="EditBox2" runat="server" LabelText="Flat" Bind="Address.Flat" /></div>
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" /></div>
  <div><w:EditBox ID="ebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
  <div><w:EditBox ID="ebSuffix" runat="server" LabelText="Street type" Bind="Address.StreetType.Code" /></div>
  <div><w:EditBox ID="ebCity" runat="server" LabelText="Suburb" Bind="Address.Suburb" /></div>
  <div><w:EditBox ID="ebState" runat="server" LabelText="State" Bind="Address.State" /></div>
  <div><w:EditBox ID="ebZip" runat="server" LabelText="Postcode" Bind="Address.PostalCode" /></div>
  <w:Grid ID="Grid1" runat="server" Rule="Rule_SelectInGrid" PrimaryColumn="Address.AddressKey">
    <w:GridColumn ID="gridColumn1" runat="server" Bind="Address.Flat" HeaderText="Flat" />
    <w:GridColumn ID="gridColumn2" runat="server" Bind="Address.HouseNumber" HeaderText="House number" />
    <w:GridColumn ID="gridColumn3" runat="server" Bind="Address.StreetName" HeaderText="Street name" />
    <w:GridColumn ID="gridColumn4" runat="server" Bind="Address.StreetType" HeaderText="Street type" />
    <w:GridColumn ID="gridColumn5" runat="server" Bind="Address.Suburb" HeaderText="Suburb" />
    <w:GridColumn ID="gridColumn6" runat="server" Bind="Address.State" HeaderText="State" />
    <w:GridColumn ID="gridColumn7" runat="server" Bind="Address.PostalCode" HeaderText="Postcode" />
    <w:GridColumn ID="gridColumn8" runat="server" Bind="Address.AddressKey" HeaderText="Key" />
  </w:Grid>
</w:SearchGridLayout>
