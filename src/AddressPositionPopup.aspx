<%@ Page Language="C#" Inherits="Welririx.Property.AddressPositionPopup" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Add / edit an asset position at an address (AddressPositionPopupApplet). The fields are bound to the applet's
     component "AssetLocation" (IAssetLocation). LoadAssetTypes adds the asset types to ddbAssetType;
     OnAssetTypeSelect enables ebArea, ebSubArea, ebDistrict and ebLocation once a type is chosen. --%>
<html>
<head runat="server"><title>Asset Position</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:GroupBox ID="gbAssetPosition" runat="server" GroupBoxTitle="Asset position">
      <div>
        <w:DropDownBox ID="ddbAssetType" runat="server" LabelText="Asset type" Bind="AssetLocation.AssetType.AssetType" Rule="OnAssetTypeSelect">
          <w:DropDownItem ID="dropDownItem0" runat="server" Text="" Value="" />
        </w:DropDownBox>
      </div>
      <div><w:EditBox ID="ebPositions" runat="server" LabelText="Position" Bind="AssetLocation.Position" TextFormat="IntegerNN" /></div>
      <div><w:EditBox ID="ebArea" runat="server" LabelText="Area" Bind="AssetLocation.Area" Enabled="false" /></div>
      <div><w:EditBox ID="ebSubArea" runat="server" LabelText="Sub-area" Bind="AssetLocation.SubArea" Enabled="false" /></div>
      <div><w:EditBox ID="ebDistrict" runat="server" LabelText="District" Bind="AssetLocation.District" Enabled="false" /></div>
      <div><w:EditBox ID="ebLocation" runat="server" LabelText="Location" Bind="AssetLocation.Location" Enabled="false" /></div>
      <div><w:EditBox ID="ebMapNum" runat="server" LabelText="Map number" Bind="AssetLocation.MapNumber" /></div>
      <div><w:EditBox ID="ebParcel" runat="server" LabelText="Parcel" Bind="AssetLocation.Parcel.ParcelID" /></div>
      <div><w:EditBox ID="ebXCoordinate" runat="server" LabelText="X coordinate" Bind="AssetLocation.XCoordinate" TextFormat="Decimal" /></div>
      <div><w:EditBox ID="ebYCoordinate" runat="server" LabelText="Y coordinate" Bind="AssetLocation.YCoordinate" TextFormat="Decimal" /></div>
      <div><w:EditBox ID="ebZCoordinate" runat="server" LabelText="Z coordinate" Bind="AssetLocation.ZCoordinate" TextFormat="Decimal" /></div>
      <div><w:EditBox ID="ebAddrQual" runat="server" LabelText="Address qualifier" /></div>
    </w:GroupBox>
    <%-- Declared by the designer file; not part of the asset type list (a DropDownItem renders nothing). --%>
    <w:DropDownItem ID="dropDownItem22" runat="server" Text="" Value="" />
    <div>
      <w:Button ID="btnSave" runat="server" Text="Save" Rule="DefaultSaveRule" />
      <w:Button ID="btnOK" runat="server" Text="OK" Rule="DefaultOKRule" />
      <w:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
    </div>
  </form>
</body>
</html>
