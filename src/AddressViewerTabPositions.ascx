<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The viewer's positions tab: the asset positions at the address (AssetLocationCollection); a row opens the
     position (OnEditPosition), Add adds one (OnAddPosition). --%>
<w:Grid ID="gdPositions" runat="server" Bind="AssetLocationCollection" PrimaryColumn="AssetLocationKey" Rule="OnEditPosition">
  <w:GridColumn ID="gcAssetType" runat="server" Bind="AssetType.Description" HeaderText="Asset type" />
  <w:GridColumn ID="gcPosition" runat="server" Bind="Position" HeaderText="Position" />
  <w:GridColumn ID="gcArea" runat="server" Bind="Area" HeaderText="Area" />
  <w:GridColumn ID="gcLocation" runat="server" Bind="Location" HeaderText="Location" />
</w:Grid>
<w:Button ID="btnAddPosition" runat="server" Text="Add a position" Rule="OnAddPosition" />
