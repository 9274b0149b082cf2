<%@ Control Language="C#" Inherits="Welririx.Property.AddrNZInfoRange" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Range address">
  <div>
    <w:DropDownBox ID="StreetDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown" Enabled="false">
      <w:DropDownItem runat="server" Text="Street" Value="1" />
      <w:DropDownItem runat="server" Text="Block" Value="2" />
      <w:DropDownItem runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="EditBox1" runat="server" LabelText="Flat" Bind="Address.Flat" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebSuffix" runat="server" LabelText="Street type" Bind="Address.StreetType.Code" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebCity" runat="server" LabelText="Suburb" Bind="Address.Suburb" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebState" runat="server" LabelText="State" Bind="Address.State" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebZip" runat="server" LabelText="Postcode" Bind="Address.PostalCode" Enabled="false" /></div>
  <div>
    <w:GroupBox ID="GroupBox1" runat="server" GroupBoxTitle="Location">
      <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" Enabled="false" /></div>
    </w:GroupBox>
  </div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="StreetebIsectStName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="StreetebIsectSuffix" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="StreetebBlockStName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="StreetebBlockSuffix" runat="server" Enabled="false" Visible="false" />
</w:GroupBox>
