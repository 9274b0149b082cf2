<%@ Page Language="C#" Inherits="Welririx.Property.UpdateRelationshipAU" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Updates a relationship of a AU address (CreateRelationshipApplet): the source address, the other addresses (Add picks them through the
     address popup, Remove drops one), the role of each end and the expiry; Save hands the relationships back. --%>
<html>
<head runat="server"><title>Update Address Relationship</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:GroupBox ID="BaseCon" runat="server" GroupBoxTitle="Source address">
      <w:Grid ID="sourceGrid" runat="server" Bind="SourceAddresses" PrimaryColumn="AddressKey" Rule="OnSetSourceAddress">
        <w:GridColumn runat="server" Bind="AddressKey" HeaderText="Key" />
        <w:GridColumn runat="server" Bind="Flat" HeaderText="Flat" />
        <w:GridColumn runat="server" Bind="HouseNumber" HeaderText="Number" />
        <w:GridColumn runat="server" Bind="StreetName" HeaderText="Street" />
        <w:GridColumn runat="server" Bind="StreetType.Code" HeaderText="Type" />
        <w:GridColumn runat="server" Bind="Suburb" HeaderText="Suburb" />
        <w:GridColumn runat="server" Bind="State" HeaderText="State" />
        <w:GridColumn runat="server" Bind="PostalCode" HeaderText="Postcode" />
      </w:Grid>
      <div>
        <w:DropDownBox ID="ddSourceRelationship" runat="server" LabelText="The source is the" Bind="Relationship.SourceRelationship.Code">
          <w:DropDownItem runat="server" Text="" Value=" " />
          <w:DropDownItem runat="server" Text="Parent" Value="PAR" />
          <w:DropDownItem runat="server" Text="Child" Value="CHD" />
          <w:DropDownItem runat="server" Text="Adjacent" Value="ADJ" />
          <w:DropDownItem runat="server" Text="Alternate" Value="ALT" />
          <w:DropDownItem runat="server" Text="Replaces" Value="REP" />
          <w:DropDownItem runat="server" Text="Replaced by" Value="RPB" />
        </w:DropDownBox>
      </div>
    </w:GroupBox>
    <w:GroupBox ID="GContact" runat="server" GroupBoxTitle="Related addresses">
      <w:Grid ID="addressesGrid" runat="server" Bind="DestinationAddresses" PrimaryColumn="AddressKey" DeleteRule="OnDeleteAddress" CanDelete="true">
        <w:GridColumn runat="server" Bind="AddressKey" HeaderText="Key" />
        <w:GridColumn runat="server" Bind="Flat" HeaderText="Flat" />
        <w:GridColumn runat="server" Bind="HouseNumber" HeaderText="Number" />
        <w:GridColumn runat="server" Bind="StreetName" HeaderText="Street" />
        <w:GridColumn runat="server" Bind="StreetType.Code" HeaderText="Type" />
        <w:GridColumn runat="server" Bind="Suburb" HeaderText="Suburb" />
        <w:GridColumn runat="server" Bind="State" HeaderText="State" />
        <w:GridColumn runat="server" Bind="PostalCode" HeaderText="Postcode" />
      </w:Grid>
      <div><w:Button ID="btnAddAddress" runat="server" Text="Add an address" Rule="OnAddAddress" /></div>
      <div>
        <w:DropDownBox ID="ddDestinationRelationship" runat="server" LabelText="Each is the" Bind="Relationship.DestinationRelationship.Code">
          <w:DropDownItem runat="server" Text="" Value=" " />
          <w:DropDownItem runat="server" Text="Parent" Value="PAR" />
          <w:DropDownItem runat="server" Text="Child" Value="CHD" />
          <w:DropDownItem runat="server" Text="Adjacent" Value="ADJ" />
          <w:DropDownItem runat="server" Text="Alternate" Value="ALT" />
          <w:DropDownItem runat="server" Text="Replaces" Value="REP" />
          <w:DropDownItem runat="server" Text="Replaced by" Value="RPB" />
        </w:DropDownBox>
      </div>
      <div><w:EditBox ID="ebExpireDate" runat="server" LabelText="Expires" Bind="Relationship.ExpireDate" /></div>
    </w:GroupBox>
    <div>
      <w:Button ID="btnSave" runat="server" Text="Save" Rule="UpdateRelationship" />
      <w:Button ID="btnCancel" runat="server" Text="Cancel" Rule="CancelChanges" />
    </div>
  </form>
</body>
</html>
