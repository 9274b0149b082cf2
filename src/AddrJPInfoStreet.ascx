<%@ Control Language="C#" Inherits="Welririx.Property.AddrJPInfoStreet" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Address">
  <div><w:EditBox ID="PostalSymbol" runat="server" LabelText="Postal code" Bind="Address.PostalCode" Enabled="false" /></div>
  <div><w:EditBox ID="PrefectureName" runat="server" LabelText="Prefecture code" Bind="Address.State.Code" Enabled="false" /></div>
  <div><w:EditBox ID="CityName" runat="server" LabelText="City" Bind="Address.CityName" Enabled="false" /></div>
  <div><w:EditBox ID="SuburbArea" runat="server" LabelText="Area" Bind="Address.SubArea" Enabled="false" /></div>
  <div><w:EditBox ID="BuildingArea" runat="server" LabelText="Block / building" Bind="Address.SubArea_Building_Block" Enabled="false" /></div>
  <div><w:EditBox ID="Name" runat="server" LabelText="Name" Bind="Address.LastNameFirstNameTitle" Enabled="false" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" Enabled="false" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
</w:GroupBox>
