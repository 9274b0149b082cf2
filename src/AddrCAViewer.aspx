<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.InfoViewerPage" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The CA address viewer (AddressViewerApplet): the address's fields, which UpdateRule saves, and its
     tabs, each filled by its Rule_TabSwap* rule when chosen. --%>
<html>
<head runat="server"><title>Address</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <div>
      <w:Button ID="btnPrevious" runat="server" Text="Previous" Rule="InfoPrevious" />
      <w:Button ID="btnNext" runat="server" Text="Next" Rule="InfoNext" />
      <w:Button ID="btnFind" runat="server" Text="Find" Rule="OnClickPopupAddress" />
      <w:Button ID="btnUpdate" runat="server" Text="Update" Rule="UpdateRule" />
      <w:Button ID="cmdCreateNewVersion" runat="server" Text="Version:" />
      <w:Button ID="btnClose" runat="server" Text="Close" Rule="CloseRule" />
    </div>
    <w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Address">
      <div>
        <w:DropDownBox ID="DropDownBox1" runat="server" LabelText="Type" Bind="Address.Type" Enabled="false">
          <w:DropDownItem runat="server" Text="Street" Value="1" />
          <w:DropDownItem runat="server" Text="Block" Value="2" />
          <w:DropDownItem runat="server" Text="Intersection" Value="3" />
          <w:DropDownItem runat="server" Text="Range" Value="4" />
        </w:DropDownBox>
      </div>
      <div><w:EditBox ID="ebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" /></div>
      <div><w:EditBox ID="ebStNumHigh" runat="server" LabelText="To number" Visible="false" /></div>
      <div><w:EditBox ID="ebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" /></div>
      <div><w:EditBox ID="ebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
      <div><w:EditBox ID="ebSuffix" runat="server" LabelText="Suffix" Bind="Address.StreetSuffix.Code" /></div>
      <div><w:EditBox ID="ebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" /></div>
      <div><w:EditBox ID="ebStSub" runat="server" LabelText="Unit" Bind="Address.StreetSubDesignation" /></div>
      <div><w:EditBox ID="ebIsectPreDir" runat="server" LabelText="Cross street direction" Bind="Address.Street2PreDirection" /></div>
      <div><w:EditBox ID="ebIsectStName" runat="server" LabelText="Cross street name" Bind="Address.Street2Name" /></div>
      <div><w:EditBox ID="ebIsectSuffix" runat="server" LabelText="Cross street suffix" Bind="Address.Street2Suffix" /></div>
      <div><w:EditBox ID="ebIsectPostDir" runat="server" LabelText="Cross street post-direction" Bind="Address.Street2PostDirection" /></div>
      <div><w:EditBox ID="ebBlockPreDir" runat="server" LabelText="Block street direction" Bind="Address.Street3PreDirection" /></div>
      <div><w:EditBox ID="ebBlockStName" runat="server" LabelText="Block street name" Bind="Address.Street3Name" /></div>
      <div><w:EditBox ID="ebBlockSuffix" runat="server" LabelText="Block street suffix" Bind="Address.Street3Suffix" /></div>
      <div><w:EditBox ID="ebBlockPostDir" runat="server" LabelText="Block street post-direction" Bind="Address.Street3PostDirection" /></div>
      <div><w:EditBox ID="ebCity" runat="server" LabelText="City" Bind="Address.City" /></div>
      <div><w:EditBox ID="ebState" runat="server" LabelText="Province" Bind="Address.Province" /></div>
      <div><w:EditBox ID="ebPostalCode" runat="server" LabelText="Postal code" Bind="Address.PostalCode" /></div>
    </w:GroupBox>
    <w:TabPane ID="tabViewer" runat="server"><w:TabPage ID="tbInfo" runat="server" Text="Info" Rule="Rule_TabSwapInfo" /><w:TabPage ID="tbLegal" runat="server" Text="Legal" Rule="Rule_TabSwapLegal" /><w:TabPage ID="tbLiens" runat="server" Text="Liens" Rule="Rule_TabSwapLien" /><w:TabPage ID="tbNotices" runat="server" Text="Notices" Rule="Rule_TabSwapNotice" /><w:TabPage ID="tbParcels" runat="server" Text="Parcels" Rule="Rule_TabSwapParcel" /><w:TabPage ID="tbAssets" runat="server" Text="Assets" Rule="Rule_TabSwapAsset" /><w:TabPage ID="tbAttachments" runat="server" Text="Attachments" Rule="Rule_TabSwapAttachments" /><w:TabPage ID="tbRelationships" runat="server" Text="Relationships" Rule="Rule_TabSwapRelationships" /><w:TabPage ID="tbContacts" runat="server" Text="Contacts" Rule="Rule_TabSwapContact" /><w:TabPage ID="tbServices" runat="server" Text="Services" Rule="Rule_TabSwapServices" /><w:TabPage ID="tbPositions" runat="server" Text="Positions" Rule="Rule_TabSwapPositions" /></w:TabPane>
  </form>
</body>
</html>
