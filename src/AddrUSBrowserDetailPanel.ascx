<%@ Control Language="C#" Inherits="Welririx.Property.AddrUSBrowserDetailPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:GroupBox ID="gbAddr" runat="server" GroupBoxTitle="Address">
  <div><w:EditBox ID="ebStNum" runat="server" LabelText="Number" Bind="Address2.StreetNumber" Enabled="false" /></div>
  <div><w:EditBox ID="ebStNumHigh" runat="server" LabelText="High number" Enabled="false" /></div>
  <div><w:EditBox ID="ebCompassDir" runat="server" LabelText="Compass direction" Enabled="false" /></div>
  <div><w:EditBox ID="ebPreDir" runat="server" LabelText="Direction" Bind="Address2.PreDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="ebStName" runat="server" LabelText="Street name" Bind="Address2.StreetName" Enabled="false" /></div>
  <div><w:EditBox ID="ebSuffix" runat="server" LabelText="Suffix" Bind="Address2.Suffix.Code" Enabled="false" /></div>
  <div><w:EditBox ID="ebPostDir" runat="server" LabelText="Post-direction" Bind="Address2.PostDirection.Code" Enabled="false" /></div>
  <div><w:EditBox ID="ebStSub" runat="server" LabelText="Unit" Bind="Address2.StreetSubDesignation" Enabled="false" /></div>
  <div><w:EditBox ID="ebIsectPreDir" runat="server" LabelText="Cross street direction" Bind="Address2.Street2PreDirection" Enabled="false" /></div>
  <div><w:EditBox ID="ebIsectStName" runat="server" LabelText="Cross street name" Bind="Address2.Street2Name" Enabled="false" /></div>
  <div><w:EditBox ID="ebIsectSuffix" runat="server" LabelText="Cross street suffix" Bind="Address2.Street2Suffix" Enabled="false" /></div>
  <div><w:EditBox ID="ebIsectPostDir" runat="server" LabelText="Cross street post-direction" Bind="Address2.Street2PostDirection" Enabled="false" /></div>
  <div><w:EditBox ID="ebBlockPreDir" runat="server" LabelText="Block street direction" Bind="Address2.Street3PreDirection" Enabled="false" /></div>
  <div><w:EditBox ID="ebBlockStName" runat="server" LabelText="Block street name" Bind="Address2.Street3Name" Enabled="false" /></div>
  <div><w:EditBox ID="ebBlockSuffix" runat="server" LabelText="Block street suffix" Bind="Address2.Street3Suffix" Enabled="false" /></div>
  <div><w:EditBox ID="ebBlockPostDir" runat="server" LabelText="Block street post-direction" Bind="Address2.Street3PostDirection" Enabled="false" /></div>
  <div><w:EditBox ID="ebCity" runat="server" LabelText="City" Bind="Address2.City" Enabled="false" /></div>
  <div><w:EditBox ID="ebState" runat="server" LabelText="State" Bind="Address2.State" Enabled="false" /></div>
  <div><w:EditBox ID="ebZip" runat="server" LabelText="ZIP" Bind="Address2.ZIP" Enabled="false" /></div>
  <div><w:Button ID="btnAddrInfo" runat="server" Text="Info" Rule="OnClickDetail" /> <w:Button ID="btnViewer" runat="server" Text="View" Rule="OpenInfoViewer" /></div>
  <w:Label ID="DropDownBox1" runat="server" Visible="false" />
  <w:EditBox ID="EditBox11" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox2" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox4" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox7" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox8" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox6" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox3" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox5" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox9" runat="server" Enabled="false" Visible="false" />
  <w:EditBox ID="EditBox10" runat="server" Enabled="false" Visible="false" />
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
