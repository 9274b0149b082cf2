<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The viewer's services tab (offered with the Billing licence only): the address's services, filled by
     Rule_TabSwapServices; a row opens the service (OnEditServices), Remove asks and removes it. --%>
<w:Grid ID="gdServices" runat="server" PrimaryColumn="gcAddressServiceKey" Rule="OnEditServices" DeleteRule="OnDeleteAddressService" CanDelete="true">
  <w:GridColumn ID="gcService" runat="server" Bind="gcService" HeaderText="Service" />
  <w:GridColumn ID="gcDistrict" runat="server" Bind="gcDistrict" HeaderText="District" />
  <w:GridColumn ID="gcAcctClass" runat="server" Bind="gcAcctClass" HeaderText="Account class" />
  <w:GridColumn ID="gcServiceType" runat="server" Bind="gcServiceType" HeaderText="Type" />
  <w:GridColumn ID="gcAvailability" runat="server" Bind="gcAvailability" HeaderText="Availability" />
  <w:GridColumn ID="gcAssetType" runat="server" Bind="gcAssetType" HeaderText="Asset type" />
  <w:GridColumn ID="gcClass1" runat="server" Bind="gcClass1" HeaderText="Class 1" />
  <w:GridColumn ID="gcClass2" runat="server" Bind="gcClass2" HeaderText="Class 2" />
  <w:GridColumn ID="gcMoveInInst" runat="server" Bind="gcMoveInInst" HeaderText="Move-in instructions" />
</w:Grid>
<w:Button ID="btnAddService" runat="server" Text="Add a service" Rule="OnAddServices" />
