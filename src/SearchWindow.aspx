<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<html>
<head runat="server"><title>Search</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:UserControlContainer ID="uccSearch" runat="server" />
    <div>
      <w:Button ID="btnSearch" runat="server" Text="Search" Rule="Rule_Search" />
      <w:Button ID="btnCancel" runat="server" Text="Cancel" Rule="Rule_CancelSearch" />
    </div>
  </form>
</body>
</html>
