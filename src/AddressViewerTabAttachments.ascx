<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The viewer's attachments tab: attachments are kept by another module; none are recorded with an address here. --%>
<w:Label ID="lblAttachments" runat="server" Text="No attachments are recorded for this address." />
