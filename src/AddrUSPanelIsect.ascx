<%@ Control Language="C#" Inherits="Welririx.Property.AddressApplet.AddrPanelUSIsect" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Intersection address">
  <div>
    <w:DropDownBox ID="IsectDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown">
      <w:DropDownItem ID="dropDownItem1" runat="server" Text="Street" Value="1" />
      <w:DropDownItem ID="dropDownItem2" runat="server" Text="Block" Value="2" />
      <w:DropDownItem ID="dropDownItem3" runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="IsectebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" /></div>
  <div><w:EditBox ID="IsectebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
  <div><w:EditBox ID="IsectebSuffix" runat="server" LabelText="Suffix" Bind="Address.Suffix.Code" /></div>
  <div><w:EditBox ID="IsectebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" /></div>
  <div><w:EditBox ID="IsectebIsectPreDir" runat="server" LabelText="Cross street direction" Bind="Address.Street2PreDirection" /></div>
  <div><w:EditBox ID="IsectebIsectStName" runat="server" LabelText="Cross street name" Bind="Address.Street2Name" /></div>
  <div><w:EditBox ID="IsectebIsectSuffix" runat="server" LabelText="Cross street suffix" Bind="Address.Street2Suffix" /></div>
  <div><w:EditBox ID="IsectebIsectPostDir" runat="server" LabelText="Cross street post-direction" Bind="Address.Street2PostDirection" /></div>
  <div><w:EditBox ID="IsectebCity" runat="server" LabelText="City" Bind="Address.City" /></div>
  <div><w:EditBox ID="IsectebState" runat="server" LabelText="State" Bind="Address.State" /></div>
  <div><w:EditBox ID="IsectebZip" runat="server" LabelText="ZIP" Bind="Address.ZIP" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" /></div>
  <div><w:Button ID="IsectbutAddrInfo" runat="server" Text="Details" Rule="OnClickDetail" /> <w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="ebBlockSuffix" runat="server" Visible="false" />
  <w:EditBox ID="ebBlockStName" runat="server" Visible="false" />
  <w:EditBox ID="ebBlockPreDir" runat="server" Visible="false" />
  <w:EditBox ID="ebIsectPostDir" runat="server" Visible="false" />
  <w:EditBox ID="ebIsectSuffix" runat="server" Visible="false" />
  <w:EditBox ID="ebIsectStName" runat="server" Visible="false" />
  <w:EditBox ID="ebIsectPreDir" runat="server" Visible="false" />
  <w:EditBox ID="ebPreDir" runat="server" Visible="false" />
  <w:EditBox ID="ebCity" runat="server" Visible="false" />
  <w:EditBox ID="ebState" runat="server" Visible="false" />
  <w:EditBox ID="ebPostDir" runat="server" Visible="false" />
  <w:EditBox ID="ebStName" runat="server" Visible="false" />
  <w:EditBox ID="ebSuffix" runat="server" Visible="false" />
  <w:EditBox ID="ebBlockPostDir" runat="server" Visible="false" />
  <w:DropDownBox ID="ddAddrType" runat="server" Visible="false" />
  <w:DropDownBox ID="DropDownBox1" runat="server" Visible="false" />
  <w:EditBox ID="EditBox1" runat="server" Visible="false" />
  <w:EditBox ID="IsectebBlockPreDir" runat="server" Visible="false" />
  <w:EditBox ID="IsectebBlockStName" runat="server" Visible="false" />
  <w:EditBox ID="IsectebBlockSuffix" runat="server" Visible="false" />
  <w:EditBox ID="IsectebBlockPostDir" runat="server" Visible="false" />
  <w:EditBox ID="IsectebCompassdir" runat="server" Visible="false" />
  <w:EditBox ID="ebZip" runat="server" Visible="false" />
</w:GroupBox>
