<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Stand-in: the billing module's service-definition chooser. --%>
<html>
<head runat="server"><title>Service definitions</title></head>
<body>
  <form id="form1" runat="server">
    <w:Grid ID="grdOptions" runat="server" Rule="Pick" PrimaryColumn="ServiceOptions.ServiceOptionsKey" />
    <w:Button ID="btnCancel" runat="server" Text="Cancel" Rule="Cancel" />
  </form>
</body>
</html>
