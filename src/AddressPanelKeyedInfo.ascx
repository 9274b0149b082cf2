<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbInfoPanel" runat="server" GroupBoxTitle="Address information">
  <w:TabPane ID="tpAddrInfo" runat="server" />
  <div><w:Button ID="btnReturn" runat="server" Text="Return" Rule="OnClickReturn" /></div>
</w:GroupBox>
