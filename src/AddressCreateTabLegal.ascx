<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The create form's legal tab: when the address takes effect (empty: when it is saved). --%>
<w:GroupBox ID="gbLegal" runat="server" GroupBoxTitle="Legal">
  <div><w:EditBox ID="ebEffectiveDate" runat="server" LabelText="Effective" Bind="Address.EffectiveDate" /></div>
</w:GroupBox>
