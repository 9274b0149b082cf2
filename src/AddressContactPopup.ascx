<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The contact search the contacts tabs open (OpenCustomSearchWindow): a picked row closes with its contact key. --%>
<w:GroupBox ID="GroupBox1" runat="server" GroupBoxTitle="Search contacts">
  <div><w:EditBox ID="ebLastName" runat="server" LabelText="Last name" Bind="Contact.Identity.LastName" /></div>
  <div><w:EditBox ID="ebFirstName" runat="server" LabelText="First name" Bind="Contact.Identity.FirstName" /></div>
</w:GroupBox>
<w:Grid ID="grdContacts" runat="server" Rule="Rule_SelectInGrid" PrimaryColumn="Contact.ContactKey">
  <w:GridColumn runat="server" Bind="Contact.ContactKey" HeaderText="Contact" />
  <w:GridColumn runat="server" Bind="Contact.Identity.LastName" HeaderText="Last name" />
  <w:GridColumn runat="server" Bind="Contact.Identity.FirstName" HeaderText="First name" />
</w:Grid>
