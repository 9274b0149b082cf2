<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The contacts of the address: Pick fills the new row from the contact search (AddrAddContactLinkRule), Add
     links it (OnAddContactLink); a row is edited in place (OnBeforeContactLinkUpdate, AddrEditContactLinkRule)
     or removed (AddrDeleteContactLinkRule). The first column is the link's key. --%>
<w:Grid ID="grdAddrCntc" runat="server" Bind="Address.AddressContactLinks" PrimaryColumn="Contact.ContactKey" AddRule="OnAddContactLink" BeforeUpdateRule="OnBeforeContactLinkUpdate" UpdateRule="AddrEditContactLinkRule" DeleteRule="AddrDeleteContactLinkRule" CanAdd="true" CanDelete="true">
  <w:GridColumn runat="server" Bind="AddressContactLinkKey" HeaderText="Link" />
  <w:GridColumn runat="server" Bind="Contact.ContactKey" HeaderText="Contact" />
  <w:GridColumn runat="server" Bind="Contact.Identity.LastName" HeaderText="Last name" />
  <w:GridColumn runat="server" Bind="Contact.Identity.FirstName" HeaderText="First name" />
  <w:GridColumn runat="server" Bind="ContactCapacity.Code" HeaderText="Capacity" Editable="true" />
  <w:GridColumn runat="server" Bind="IsOwner" HeaderText="Owner" Editable="true" />
  <w:GridColumn runat="server" Bind="OwnerFromDate" HeaderText="Owner from" Editable="true" />
  <w:GridColumn runat="server" Bind="IsOccupant" HeaderText="Occupant" Editable="true" />
  <w:GridColumn runat="server" Bind="OccupantFromDate" HeaderText="Occupant from" Editable="true" />
</w:Grid>
<w:Button ID="btnPickContact" runat="server" Text="Pick a contact" Rule="AddrAddContactLinkRule" />
