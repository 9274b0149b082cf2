<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The viewer's info tab: the version of the address and its management group (a licensed professional's
     ID, looked up through the contractor lookup; UpdateRule checks and saves it). --%>
<w:GroupBox ID="gbInfo" runat="server" GroupBoxTitle="Information">
  <div><w:EditBox ID="ebManagementGroupId" runat="server" LabelText="Licensed professional ID" />
    <w:Button ID="btnContractor" runat="server" Text="Look up" Rule="OnContractorPopup" /></div>
  <div><w:EditBox ID="ebVersion" runat="server" LabelText="Version" Bind="Address.Version" Enabled="false" /></div>
  <div><w:EditBox ID="ebExpireDate" runat="server" LabelText="Expires" Bind="Address.ExpireDate" Enabled="false" /></div>
  <div><w:CheckBox ID="CheckBox1" runat="server" LabelText="Current" Bind="Address.IsCurrent" Enabled="false" /></div>
</w:GroupBox>
