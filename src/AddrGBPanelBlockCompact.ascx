<%@ Control Language="C#" Inherits="Welririx.Property.AddressApplet.AddrPanelGBBlockCompact" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Block address">
  <div>
    <w:DropDownBox ID="BlockDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown">
      <w:DropDownItem ID="dropDownItem1" runat="server" Text="Street" Value="1" />
      <w:DropDownItem ID="dropDownItem2" runat="server" Text="Block" Value="2" />
      <w:DropDownItem ID="dropDownItem3" runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="BlockebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="BlockebStName" runat="server" LabelText="Street" Bind="Address.StreetName" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="BlockebBlockStName" runat="server" LabelText="Block street" Bind="Address.Street3Name" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="BlockebCity" runat="server" LabelText="Town" Bind="Address.Town" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="BlockebState" runat="server" LabelText="County" Bind="Address.County" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="BlockebZip" runat="server" LabelText="Postcode" Bind="Address.PostCode" Rule="OnChangeOfAnyField" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" /></div>
  <div><w:Button ID="butAddrInfo" runat="server" Text="Details" Rule="OnClickDetail" /> <w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /></div>
  <w:EditBox ID="ebStNum" runat="server" Visible="false" />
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
  <w:EditBox ID="BlockebPreDir" runat="server" Visible="false" />
  <w:EditBox ID="BlockebSuffix" runat="server" Visible="false" />
  <w:EditBox ID="BlockebPostDir" runat="server" Visible="false" />
  <w:EditBox ID="BlockebIsectPreDir" runat="server" Visible="false" />
  <w:EditBox ID="BlockebIsectStName" runat="server" Visible="false" />
  <w:EditBox ID="BlockebIsectSuffix" runat="server" Visible="false" />
  <w:EditBox ID="BlockebIsectPostDir" runat="server" Visible="false" />
  <w:EditBox ID="BlockebBlockPreDir" runat="server" Visible="false" />
  <w:EditBox ID="BlockebBlockSuffix" runat="server" Visible="false" />
  <w:EditBox ID="BlockebBlockPostDir" runat="server" Visible="false" />
  <w:EditBox ID="BlockebCompassdir" runat="server" Visible="false" />
  <w:EditBox ID="ebZip" runat="server" Visible="false" />
</w:GroupBox>
