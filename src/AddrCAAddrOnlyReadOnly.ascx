<%@ Control Language="C#" Inherits="Welririx.Property.AddrCAAddrOnlyReadOnly" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Street address">
  <div><w:EditBox ID="ebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" Enabled="false" /></div>
  <div><w:EditBox ID="ebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="ebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="ebSuffix" runat="server" LabelText="Suffix" Bind="Address.StreetSuffix.Code" Enabled="false" /></div>
  <div><w:EditBox ID="ebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="ebStSub" runat="server" LabelText="Unit" Bind="Address.StreetSubDesignation" Enabled="false" /></div>
  <div><w:EditBox ID="ebCity" runat="server" LabelText="City" Bind="Address.City" Enabled="false" /></div>
  <div><w:EditBox ID="ebProvince" runat="server" LabelText="Province" Bind="Address.Province" Enabled="false" /></div>
  <div><w:EditBox ID="ebPostalCode" runat="server" LabelText="Postal code" Bind="Address.PostalCode" Enabled="false" /></div>
  <div><w:Button ID="btnViewer" runat="server" Text="View" Rule="OnAddressInfoViewer" /></div>
</w:GroupBox>
