<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The viewer's legal tab: the address's identity across its versions and when this version took effect. --%>
<w:GroupBox ID="gbLegal" runat="server" GroupBoxTitle="Legal">
  <div><w:EditBox ID="ebAddressID" runat="server" LabelText="Address ID" Bind="Address.AddressID" Enabled="false" /></div>
  <div><w:EditBox ID="ebEffectiveDate" runat="server" LabelText="Effective" Bind="Address.EffectiveDate" Enabled="false" /></div>
</w:GroupBox>
