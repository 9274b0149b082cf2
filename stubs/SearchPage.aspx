<%@ Page Language="C#" Inherits="Welririx.Search.SearchPage" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Stand-in: the search module's search page. --%>
<html>
<head runat="server"><title>Search addresses</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:AddressControl ID="uccSearch" runat="server" />
    <div><w:Button ID="btnSearch" runat="server" Text="Search" Rule="Search" /></div>
    <w:Grid ID="grdResults" runat="server" Rule="ShowDetail" PrimaryColumn="Address.AddressKey" />
    <w:UserControlContainer ID="uccDetail" runat="server" Bind="SelectedKey" />
  </form>
</body>
</html>
