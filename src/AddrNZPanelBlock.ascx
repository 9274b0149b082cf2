<%@ Control Language="C#" Inherits="Welririx.Property.AddrPanelNZBlock" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Block address">
  <div>
    <w:DropDownBox ID="StreetDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown">
      <w:DropDownItem runat="server" Text="Street" Value="1" />
      <w:DropDownItem runat="server" Text="Block" Value="2" />
      <w:DropDownItem runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="EditBox1" runat="server" LabelText="Flat" Bind="Address.Flat" /></div>
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" /></div>
  <div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
  <div><w:EditBox ID="StreetebSuffix" runat="server" LabelText="Street type" Bind="Address.StreetType.Code" /></div>
  <div><w:EditBox ID="StreetebBlockStName" runat="server" LabelText="Block street name" Bind="Address.Street3Name" /></div>
  <div><w:EditBox ID="StreetebBlockSuffix" runat="server" LabelText="Block street type" Bind="Address.Street3Type" /></div>
  <div><w:EditBox ID="StreetebCity" runat="server" LabelText="Suburb" Bind="Address.Suburb" /></div>
  <div><w:EditBox ID="StreetebState" runat="server" LabelText="State" Bind="Address.State" /></div>
  <div><w:EditBox ID="StreetebZip" runat="server" LabelText="Postcode" Bind="Address.PostalCode" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="StreetebIsectStName" runat="server" Visible="false" />
  <w:EditBox ID="StreetebIsectSuffix" runat="server" Visible="false" />
</w:GroupBox>
