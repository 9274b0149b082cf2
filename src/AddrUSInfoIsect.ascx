<%@ Control Language="C#" Inherits="Welririx.Property.AddrInfoUSIsect" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Intersection address">
  <div>
    <w:DropDownBox ID="IsectDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown" Enabled="false">
      <w:DropDownItem runat="server" Text="Street" Value="1" />
      <w:DropDownItem runat="server" Text="Block" Value="2" />
      <w:DropDownItem runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="IsectebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebSuffix" runat="server" LabelText="Suffix" Bind="Address.Suffix.Code" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebIsectPreDir" runat="server" LabelText="Cross street direction" Bind="Address.Street2PreDirection" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebIsectStName" runat="server" LabelText="Cross street name" Bind="Address.Street2Name" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebIsectSuffix" runat="server" LabelText="Cross street suffix" Bind="Address.Street2Suffix" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebIsectPostDir" runat="server" LabelText="Cross street post-direction" Bind="Address.Street2PostDirection" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebCity" runat="server" LabelText="City" Bind="Address.City" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebState" runat="server" LabelText="State" Bind="Address.State" Enabled="false" /></div>
  <div><w:EditBox ID="IsectebZip" runat="server" LabelText="ZIP" Bind="Address.ZIP" Enabled="false" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" Enabled="false" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="IsectebBlockPreDir" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="IsectebBlockStName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="IsectebBlockSuffix" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="IsectebBlockPostDir" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="IsectebCompassdir" runat="server" Enabled="false" Visible="false" />
</w:GroupBox>
