<%@ Control Language="C#" Inherits="Welririx.Property.AddrAUAddrOnlyReadOnly" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="GroupBox1" runat="server" GroupBoxTitle="Street address">
  <div><w:Label ID="Label1" runat="server" Text="Flat, house number and street" /></div>
  <div><w:EditBox ID="StreetebFlat" runat="server" LabelText="Flat" Bind="Address.Flat" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebSuffix" runat="server" LabelText="Street type" Bind="Address.StreetType.Code" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebCity" runat="server" LabelText="Suburb" Bind="Address.Suburb" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebState" runat="server" LabelText="State" Bind="Address.State" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebZip" runat="server" LabelText="Postcode" Bind="Address.PostalCode" Enabled="false" /></div>
  <div><w:Button ID="btnViewer" runat="server" Text="View" Rule="OnAddressInfoViewer" /></div>
  <w:EditBox ID="EditBox1" runat="server" Enabled="false" Visible="false" />
</w:GroupBox>
