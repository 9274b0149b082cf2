<%@ Control Language="C#" Inherits="Welririx.Property.AddrGBInfoBlock" %>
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
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street" Bind="Address.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebBlockStName" runat="server" LabelText="Block street" Bind="Address.Street3Name" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebLocality" runat="server" LabelText="Locality" Bind="Address.Locality" Enabled="false" /></div>
  <div><w:EditBox ID="ebLocality2" runat="server" LabelText="Locality 2" Bind="Address.Locality2" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebTown" runat="server" LabelText="Town" Bind="Address.Town" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebCounty" runat="server" LabelText="County" Bind="Address.County" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebPostCode" runat="server" LabelText="Postcode" Bind="Address.PostCode" Enabled="false" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" Enabled="false" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="ebSubHouseName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="StreetebIsectStName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="StreetebHouseName" runat="server" Enabled="false" Visible="false" />
</w:GroupBox>
