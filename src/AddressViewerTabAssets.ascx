<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The viewer's assets tab: the assets linked to the address; Link picks one (AddrAddAssetLinkRule), Remove
     unlinks it (AddrDeleteAssetLinkRule). --%>
<w:Grid ID="Grid1" runat="server" Bind="Address.AssetAddresses" PrimaryColumn="Asset.AssetKey" DeleteRule="AddrDeleteAssetLinkRule" CanDelete="true">
  <w:GridColumn ID="gcAssetKey" runat="server" Bind="Asset.AssetKey" HeaderText="Asset" />
  <w:GridColumn ID="gcAssetID" runat="server" Bind="Asset.ID" HeaderText="ID" />
</w:Grid>
<w:Button ID="btnAddAsset" runat="server" Text="Link an asset" Rule="AddrAddAssetLinkRule" />
