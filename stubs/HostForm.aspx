<%@ Page Language="C#" Inherits="Welririx.Stubs.HostForm" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Stand-in: another module's form holding the address control. --%>
<html>
<head runat="server"><title>Form with an address</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:AddressControl ID="AddressCtrl" runat="server" GroupTitle="Address" />
    <div><w:Button ID="btnValidate" runat="server" Text="Validate" Rule="Validate" />
      <w:Button ID="btnPickAddress" runat="server" Text="Pick an address" Rule="PickAddress" /></div>
    <pre><w:Label ID="lblShown" runat="server" /></pre>
    <w:Grid ID="grdMatches" runat="server" />
  </form>
</body>
</html>
