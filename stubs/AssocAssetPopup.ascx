<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Stand-in view of the associated-asset popup: the assets, searched by ID; a row click picks one. --%>
<div><w:EditBox ID="ebAssetID" runat="server" LabelText="Asset ID" Bind="Asset.ID" /></div>
<w:Grid ID="grdAssets" runat="server" Rule="Rule_SelectInGrid" PrimaryColumn="Asset.AssetKey">
  <w:GridColumn runat="server" Bind="Asset.AssetKey" HeaderText="Asset" />
  <w:GridColumn runat="server" Bind="Asset.ID" HeaderText="ID" />
  <w:GridColumn runat="server" Bind="Asset.AssetType" HeaderText="Type" />
</w:Grid>
