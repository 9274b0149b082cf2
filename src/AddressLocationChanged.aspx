<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Asks whether a changed asset location goes to all assets of the type at the address (AddressPositionPopupApplet,
     OnAddressLocationChanged). InitialLoad fills Label1-3; OK = yes (DefaultOKRule), Cancel = no (DefaultCancelRule). --%>
<html>
<head runat="server"><title>Asset Location Information</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <div>
      <w:Label ID="Label1" runat="server" />
      <w:Label ID="Label2" runat="server" />
      <w:Label ID="Label3" runat="server" />
    </div>
    <div>
      <w:Button ID="btnOK" runat="server" Text="OK" Rule="DefaultOKRule" />
      <w:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
    </div>
  </form>
</body>
</html>
