<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The viewer's notices tab: notices are kept by another module; none are recorded with an address here. --%>
<w:Label ID="lblNotices" runat="server" Text="No notices are recorded for this address." />
