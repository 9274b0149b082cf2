<%@ Control Language="C#" Inherits="Welririx.Property.AddrInfoUSRange" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Range address">
  <div>
    <w:DropDownBox ID="RangeDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown" Enabled="false">
      <w:DropDownItem runat="server" Text="Street" Value="1" />
      <w:DropDownItem runat="server" Text="Block" Value="2" />
      <w:DropDownItem runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="RangeebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" Enabled="false" /></div>
  <div><w:EditBox ID="RangeebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="RangeebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="RangeebSuffix" runat="server" LabelText="Suffix" Bind="Address.Suffix.Code" Enabled="false" /></div>
  <div><w:EditBox ID="RangeebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="RangeebCity" runat="server" LabelText="City" Bind="Address.City" Enabled="false" /></div>
  <div><w:EditBox ID="RangeebState" runat="server" LabelText="State" Bind="Address.State" Enabled="false" /></div>
  <div><w:EditBox ID="RangeebZip" runat="server" LabelText="ZIP" Bind="Address.ZIP" Enabled="false" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" Enabled="false" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="RangeebStNumHigh" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="RangeebIsectPreDir" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="RangeebIsectStName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="RangeebIsectSuffix" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="RangeebIsectPostDir" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="RangeebBlockPreDir" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="RangeebBlockStName" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="RangeebBlockSuffix" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="RangeebBlockPostDir" runat="server" Enabled="false" Visible="false" />
</w:GroupBox>
