<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Range address">
  <div>
    <w:DropDownBox ID="StreetDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown">
      <w:DropDownItem runat="server" Text="Street" Value="1" />
      <w:DropDownItem runat="server" Text="Block" Value="2" />
      <w:DropDownItem runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" /></div>
  <div><w:EditBox ID="StreetebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" /></div>
  <div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
  <div><w:EditBox ID="StreetebSuffix" runat="server" LabelText="Suffix" Bind="Address.StreetSuffix.Code" /></div>
  <div><w:EditBox ID="StreetebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" /></div>
  <div><w:EditBox ID="StreetebCity" runat="server" LabelText="City" Bind="Address.City" /></div>
  <div><w:EditBox ID="StreetebState" runat="server" LabelText="Province" Bind="Address.Province" /></div>
  <div><w:EditBox ID="ebPostalCode" runat="server" LabelText="Postal code" Bind="Address.PostalCode" /></div>
  <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="RangeebStNumHigh" runat="server" Visible="false" />
  <w:EditBox ID="StreetebIsectPreDir" runat="server" Visible="false" />
  <w:EditBox ID="StreetebIsectStName" runat="server" Visible="false" />
  <w:EditBox ID="StreetebIsectSuffix" runat="server" Visible="false" />
  <w:EditBox ID="StreetebIsectPostDir" runat="server" Visible="false" />
  <w:EditBox ID="StreetebBlockPreDir" runat="server" Visible="false" />
  <w:EditBox ID="StreetebBlockStName" runat="server" Visible="false" />
  <w:EditBox ID="StreetebBlockSuffix" runat="server" Visible="false" />
  <w:EditBox ID="StreetebBlockPostDir" runat="server" Visible="false" />
</w:GroupBox>
