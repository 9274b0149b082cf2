<%@ Page Language="C#" Inherits="Welririx.Property.AddressCreateAddress" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Create an address (the locale's create applet): its entry panel, swapped into uccAddressFields by the
     address type, and its tabs (info, relationships, legal, parcels, contacts); Save adds it with its links. --%>
<html>
<head runat="server"><title>Create Address</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Address">
      <w:UserControlContainer ID="uccAddressFields" runat="server" />
    </w:GroupBox>
    <w:TabPane ID="tabViewer" runat="server"><w:TabPage ID="tabPageAddrInfo1" runat="server" Text="Info" Rule="PreLoadInfoTab" /><w:TabPage ID="tbRelationships" runat="server" Text="Relationships" Rule="Rule_TabSwapRelationships" /><w:TabPage ID="tbLegal" runat="server" Text="Legal" Rule="Rule_TabSwapLegal" /><w:TabPage ID="tbParcels" runat="server" Text="Parcels" Rule="Rule_TabSwapParcel" /><w:TabPage ID="tbContacts" runat="server" Text="Contacts" Rule="Rule_TabSwapContact" /></w:TabPane>
    <div>
      <w:Button ID="btnSave" runat="server" Text="Save" Rule="Rule_Save" />
      <w:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCloseRule" />
    </div>
  </form>
</body>
</html>
