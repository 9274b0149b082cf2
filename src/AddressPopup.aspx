<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The address popup (AddressPopupApplet): the locale's search criteria (its search applet), the addresses
     they find; a row picks one, Add creates one, Cancel closes with -1. --%>
<html>
<head runat="server"><title>Select Address</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:AddressControl ID="uccSearch" runat="server" Moniker="Welririx.Property.AddressSearchApplet" />
    <div>
      <w:Button ID="btnSearch" runat="server" Text="Search" Rule="Rule_Search" />
      <w:Button ID="btnClear" runat="server" Text="Clear" Rule="Rule_ClearForm" />
      <w:Button ID="btnAdd" runat="server" Text="Add" Rule="Rule_AddAddress" />
      <w:Button ID="btnCancel" runat="server" Text="Cancel" Rule="Rule_CancelSearch" />
    </div>
    <w:Grid ID="grdAddressPopup" runat="server" Rule="Rule_SelectInGrid" PrimaryColumn="Address.AddressKey" />
  </form>
</body>
</html>
