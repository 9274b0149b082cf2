<%@ Control Language="C#" Inherits="Welririx.Property.AddrInfoUSBlock" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Block address">
  <div>
    <w:DropDownBox ID="BlockDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown" Enabled="false">
      <w:DropDownItem runat="server" Text="Street" Value="1" />
      <w:DropDownItem runat="server" Text="Block" Value="2" />
      <w:DropDownItem runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="BlockebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebSuffix" runat="server" LabelText="Suffix" Bind="Address.Suffix.Code" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebBlockPreDir" runat="server" LabelText="Block street direction" Bind="Address.Street3PreDirection" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebBlockStName" runat="server" LabelText="Block street name" Bind="Address.Street3Name" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebBlockSuffix" runat="server" LabelText="Block street suffix" Bind="Address.Street3Suffix" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebBlockPostDir" runat="server" LabelText="Block street post-direction" Bind="Address.Street3PostDirection" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebCity" runat="server" LabelText="City" Bind="Address.City" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebState" runat="server" LabelText="State" Bind="Address.State" Enabled="false" /></div>
  <div><w:EditBox ID="BlockebZip" runat="server" LabelText="ZIP" Bind="Address.ZIP" Enabled="false" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" Enabled="false" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="BlockebIsectPreDir" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="BlockebIsectStName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="BlockebIsectSuffix" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="BlockebIsectPostDir" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="BlockebCompassdir" runat="server" Enabled="false" Visible="false" />
</w:GroupBox>
