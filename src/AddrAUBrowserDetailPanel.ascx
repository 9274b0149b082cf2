<%@ Control Language="C#" Inherits="Welririx.Property.AddrAUBrowserDetailPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Address">
  <div><w:Label ID="Label1" runat="server" Text="Flat, house number and street" /></div>
  <div>
    <w:DropDownBox ID="StreetDropDownBox1" runat="server" LabelText="Type" Bind="Address2.Type" Enabled="false">
      <w:DropDownItem runat="server" Text="Street" Value="1" />
      <w:DropDownItem runat="server" Text="Block" Value="2" />
      <w:DropDownItem runat="server" Text="Intersection" Value="3" />
      <w:DropDownItem runat="server" Text="Range" Value="4" />
    </w:DropDownBox>
  </div>
  <div><w:EditBox ID="StreetebFlatNum" runat="server" LabelText="Flat" Bind="Address2.Flat" Enabled="false" /></div>
  <div><w:Label ID="SlashLabel" runat="server" Text="/" /></div>
  <div><w:EditBox ID="StreetebStNum" runat="server" LabelText="House number" Bind="Address2.HouseNumber" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebStTo" runat="server" LabelText="To" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebCompassDir" runat="server" LabelText="Compass direction" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street name" Bind="Address2.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebSuffix" runat="server" LabelText="Street type" Bind="Address2.StreetType.Code" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebIsectStName" runat="server" LabelText="Cross street name" Bind="Address2.Street2Name" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebIsectSuffix" runat="server" LabelText="Cross street type" Bind="Address2.Street2Type" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebBlockStName" runat="server" LabelText="Block street name" Bind="Address2.Street3Name" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebBlockSuffix" runat="server" LabelText="Block street type" Bind="Address2.Street3Type" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebCity" runat="server" LabelText="Suburb" Bind="Address2.Suburb" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebState" runat="server" LabelText="State" Bind="Address2.State" Enabled="false" /></div>
  <div><w:EditBox ID="StreetebZip" runat="server" LabelText="Postcode" Bind="Address2.PostalCode" Enabled="false" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnViewer" runat="server" Text="View" Rule="OpenInfoViewer" /></div>
  <w:EditBox ID="EditBox2" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox4" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox7" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox8" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox6" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox3" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox5" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox9" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox10" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox12" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox1" runat="server" Enabled="false" Visible="false" />
</w:GroupBox>
<w:GroupBox ID="gbContacts" runat="server" GroupBoxTitle="Contacts">
  <w:Grid ID="grdAddrCntc" runat="server" Bind="Address2.AddressContactLinks" PrimaryColumn="Contact.ContactKey" Rule="OnContactZoom">
    <w:GridColumn runat="server" Bind="Contact.ContactKey" HeaderText="Contact #" />
    <w:GridColumn runat="server" Bind="Contact.Identity.LastName" HeaderText="Last name" />
    <w:GridColumn runat="server" Bind="Contact.Identity.FirstName" HeaderText="First name" />
    <w:GridColumn runat="server" Bind="ContactCapacity.Code" HeaderText="Capacity" />
  </w:Grid>
</w:GroupBox>
