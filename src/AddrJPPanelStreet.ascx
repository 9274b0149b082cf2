<%@ Control Language="C#" Inherits="Welririx.Property.AddrPanelJPStreet" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Address">
  <div>
    <w:DropDownBox ID="StreetDropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Rule="Rule_AddrPanelDropdown">
      <w:DropDownItem ID="dropDownItem1" runat="server" Text="Street" Value="1" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="PostalSymbol" runat="server" LabelText="Postal code" Bind="Address.PostalCode" /></div>
  <div><w:EditBox ID="PrefectureName" runat="server" LabelText="Prefecture code" Bind="Address.State.Code" /></div>
  <div><w:EditBox ID="CityName" runat="server" LabelText="City" Bind="Address.CityName" /></div>
  <div><w:EditBox ID="SuburbArea" runat="server" LabelText="Area" Bind="Address.SubArea" /></div>
  <div><w:EditBox ID="BuildingArea" runat="server" LabelText="Block / building" Bind="Address.SubArea_Building_Block" /></div>
  <div><w:EditBox ID="Name" runat="server" LabelText="Name" Bind="Address.LastNameFirstNameTitle" /></div>
  <div>
    <w:GroupBox ID="GroupBox1" runat="server" GroupBoxTitle="Location">
      <div><w:EditBox ID="ebAddressLocation" runat="server" LabelText="Location" /></div>
    </w:GroupBox>
  </div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /> <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" /></div>
  <w:EditBox ID="StreetebStNum" runat="server" Visible="false" />
  <w:EditBox ID="StreetebSuffix" runat="server" Visible="false" />
  <w:EditBox ID="StreetebIsectSuffix" runat="server" Visible="false" />
  <w:EditBox ID="StreetebBlockSuffix" runat="server" Visible="false" />
  <w:EditBox ID="StreetebCity" runat="server" Visible="false" />
  <w:EditBox ID="StreetebState" runat="server" Visible="false" />
  <w:EditBox ID="EditBox2" runat="server" Visible="false" />
  <w:EditBox ID="EditBox1" runat="server" Visible="false" />
</w:GroupBox>
