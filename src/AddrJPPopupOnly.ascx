<%@ Control Language="C#" Inherits="Welririx.Property.AddrJPPopupOnly" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:SearchGridLayout ID="SearchGridLayout1" runat="server">
  <div><w:EditBox ID="PostalSymbol" runat="server" LabelText="Postal code" Bind="Address.PostalCode" /></div>
  <div><w:EditBox ID="PrefectureName" runat="server" LabelText="Prefecture code" Bind="Address.State.Code" /></div>
  <div><w:EditBox ID="CityName" runat="server" LabelText="City" Bind="Address.CityName" /></div>
  <div><w:EditBox ID="SuburbArea" runat="server" LabelText="Area" Bind="Address.SubArea" /></div>
  <div><w:EditBox ID="BuildingArea" runat="server" LabelText="Block / building" Bind="Address.SubArea_Building_Block" /></div>
  <div><w:EditBox ID="Name" runat="server" LabelText="Name" Bind="Address.LastNameFirstNameTitle" /></div>
  <w:Grid ID="Grid1" runat="server" Rule="Rule_SelectInGrid" PrimaryColumn="Address.AddressKey">
    <w:GridColumn ID="gridColumn1" runat="server" Bind="Address.PostalCode" HeaderText="Postal code" />
    <w:GridColumn ID="gridColumn2" runat="server" Bind="Address.State" HeaderText="Prefecture code" />
    <w:GridColumn ID="gridColumn3" runat="server" Bind="Address.CityName" HeaderText="City" />
    <w:GridColumn ID="gridColumn4" runat="server" Bind="Address.SubArea" HeaderText="Area" />
    <w:GridColumn ID="gridColumn5" runat="server" Bind="Address.SubArea_Building_Block" HeaderText="Block / building" />
    <w:GridColumn ID="gridColumn6" runat="server" Bind="Address.LastNameFirstNameTitle" HeaderText="Name" />
    <w:GridColumn ID="gridColumn7" runat="server" Bind="Address.AddressKey" HeaderText="Key" />
  </w:Grid>
</w:SearchGridLayout>
