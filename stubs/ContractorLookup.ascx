<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Stand-in view of the contractor lookup: the licensed professionals; a row click picks one. --%>
<div><w:EditBox ID="ebContractorId" runat="server" LabelText="Licensed professional ID" Bind="ContactIdentity.ContractorId" /></div>
<w:Grid ID="grdContractors" runat="server" Rule="Rule_Pick" PrimaryColumn="ContactIdentity.IdentityKey">
  <w:GridColumn runat="server" Bind="ContactIdentity.IdentityKey" HeaderText="Key" />
  <w:GridColumn runat="server" Bind="ContactIdentity.ContractorId" HeaderText="Licensed professional ID" />
  <w:GridColumn runat="server" Bind="ContactIdentity.LastName" HeaderText="Name" />
</w:Grid>
