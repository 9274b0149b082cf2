<%@ Control Language="C#" Inherits="Welririx.Property.AddrCAInfoBlock" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Block address">
  <div>
    <w:DropDownBox ID="StreetDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown" Enabled="false">
      <w:DropDownItem runat="server" Text="Street" Value="1" />
      <w:DropDownItem runat="server" Text="Block" Value="2" />
      <w:DropDownItem runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebSuffix" runat="server" LabelText="Suffix" Bind="Address.StreetSuffix.Code" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebBlockPreDir" runat="server" LabelText="Block street direction" Bind="Address.Street3PreDirection" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebBlockStName" runat="server" LabelText="Block street name" Bind="Address.Street3Name" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebBlockSuffix" runat="server" LabelText="Block street suffix" Bind="Address.Street3Suffix" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebBlockPostDir" runat="server" LabelText="Block street post-direction" Bind="Address.Street3PostDirection" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebCity" runat="server" LabelText="City" Bind="Address.City" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebState" runat="server" LabelText="Province" Bind="Address.Province" Enabled="false" /></div>
  <div><w:EditBox ID="ebPostalCode" runat="server" LabelText="Postal code" Bind="Address.PostalCode" Enabled="false" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" Enabled="false" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="StreetebIsectPreDir" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="StreetebIsectStName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="StreetebIsectSuffix" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="StreetebIsectPostDir" runat="server" Enabled="false" Visible="false" />
</w:GroupBox>
