<%@ Control Language="C#" Inherits="Welririx.Property.AddrAUAddrOnly" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Street address">
  <div><w:Label ID="Label1" runat="server" Text="Flat, house number and street" /></div>
  <div><w:EditBox ID="StreetebFlat" runat="server" LabelText="Flat" Bind="Address.Flat" /></div>
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" /></div>
  <div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
  <div><w:EditBox ID="StreetebSuffix" runat="server" LabelText="Street type" Bind="Address.StreetType.Code" /></div>
  <div><w:EditBox ID="StreetebCity" runat="server" LabelText="Suburb" Bind="Address.Suburb" /></div>
  <div><w:EditBox ID="StreetebState" runat="server" LabelText="State" Bind="Address.State" /></div>
  <div><w:EditBox ID="StreetebZip" runat="server" LabelText="Postcode" Bind="Address.PostalCode" /></div>
</w:GroupBox>
