<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.InfoViewerPage" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The ZA address viewer (AddressViewerApplet): the address's fields, which UpdateRule saves, and its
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
      <div><w:Label ID="lblAddress" runat="server" Text="A South African address shows no fields of its own here." /></div>
    </w:GroupBox>
    <w:TabPane ID="tabViewer" runat="server"><w:TabPage ID="tbInfo" runat="server" Text="Info" Rule="Rule_TabSwapInfo" /><w:TabPage ID="tbLegal" runat="server" Text="Legal" Rule="Rule_TabSwapLegal" /><w:TabPage ID="tbLiens" runat="server" Text="Liens" Rule="Rule_TabSwapLien" /><w:TabPage ID="tbNotices" runat="server" Text="Notices" Rule="Rule_TabSwapNotice" /><w:TabPage ID="tbParcels" runat="server" Text="Parcels" Rule="Rule_TabSwapParcel" /><w:TabPage ID="tbAssets" runat="server" Text="Assets" Rule="Rule_TabSwapAsset" /><w:TabPage ID="tbAttachments" runat="server" Text="Attachments" Rule="Rule_TabSwapAttachments" /><w:TabPage ID="tbRelationships" runat="server" Text="Relationships" Rule="Rule_TabSwapRelationships" /><w:TabPage ID="tbContacts" runat="server" Text="Contacts" Rule="Rule_TabSwapContact" /><w:TabPage ID="tbServices" runat="server" Text="Services" Rule="Rule_TabSwapServices" /><w:TabPage ID="tbPositions" runat="server" Text="Positions" Rule="Rule_TabSwapPositions" /></w:TabPane>
  </form>
</body>
</html>
