<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The create form's info tab: the management group, a licensed professional's ID (checked on Save). --%>
<w:GroupBox ID="gbInfo" runat="server" GroupBoxTitle="Information">
  <div><w:EditBox ID="ebManagementGroupId" runat="server" LabelText="Licensed professional ID" />
    <w:Button ID="btnContractor" runat="server" Text="Look up" Rule="OnContractorPopup" /></div>
</w:GroupBox>
