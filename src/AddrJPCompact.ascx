<%@ Control Language="C#" Inherits="Welririx.Property.AddrJPCompact" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Address">
  <div><w:EditBox ID="PostalSymbol" runat="server" LabelText="Postal code" Bind="Address.PostalCode" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="PrefectureName" runat="server" LabelText="Prefecture code" Bind="Address.State.Code" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="CityName" runat="server" LabelText="City" Bind="Address.CityName" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="SuburbArea" runat="server" LabelText="Area" Bind="Address.SubArea" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="BuildingArea" runat="server" LabelText="Block / building" Bind="Address.SubArea_Building_Block" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="Name" runat="server" LabelText="Name" Bind="Address.LastNameFirstNameTitle" Rule="OnChangeOfAnyField" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /></div>
</w:GroupBox>
