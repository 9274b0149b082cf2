<%@ Control Language="C#" Inherits="Welririx.Property.AddressCreateTabRelationships" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The relationships of the new address, made through the relationship dialog and saved with it. --%>
<w:Grid ID="gdRelationships" runat="server" PrimaryColumn="gcKey" DeleteRule="DeleteRelationship" CanDelete="true">
  <w:GridColumn ID="gcRole" runat="server" Bind="gcRole" HeaderText="This address is" />
  <w:GridColumn ID="gcAddress" runat="server" Bind="gcAddress" HeaderText="Of address" />
  <w:GridColumn ID="gcOtherRole" runat="server" Bind="gcOtherRole" HeaderText="Which is" />
  <w:GridColumn ID="gcExpired" runat="server" Bind="gcExpired" HeaderText="Expires" />
</w:Grid>
<w:Button ID="btnNewRelationship" runat="server" Text="New relationship" Rule="CreateNewRelationship" />
<w:Button ID="btnUpdateRelationship" runat="server" Text="Update" Rule="UpdateRelationship" />
