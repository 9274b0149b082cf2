<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Shown when the create applet saved an address: what was created (lblCreateSuccess), then add a similar one
     (a copy of it), view it, close with its key, or start another, empty form. --%>
<html>
<head runat="server"><title>Address Created</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <p><w:Label ID="lblCreateSuccess" runat="server" /></p>
    <div>
      <w:Button ID="btnAddSimilar" runat="server" Text="Add similar" Rule="Rule_AddSimilar" />
      <w:Button ID="btnZoom" runat="server" Text="View" Rule="OnZoomAddress" />
      <w:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCloseRule" />
      <a href="Applet.ashx?moniker=Welririx.Property.AddressCreateApplet">Add another</a>
    </div>
  </form>
</body>
</html>
