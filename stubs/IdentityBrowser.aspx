<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Stand-in: the core module's identity browser, showing one contact. --%>
<html>
<head runat="server"><title>Contact</title></head>
<body>
  <form id="form1" runat="server">
    <w:GroupBox ID="gbContact" runat="server" GroupBoxTitle="Contact">
      <div><w:EditBox ID="ebContactKey" runat="server" LabelText="Contact #" Bind="Contact.ContactKey" Enabled="false" /></div>
      <div><w:EditBox ID="ebLastName" runat="server" LabelText="Last name" Bind="Contact.Identity.LastName" Enabled="false" /></div>
      <div><w:EditBox ID="ebFirstName" runat="server" LabelText="First name" Bind="Contact.Identity.FirstName" Enabled="false" /></div>
    </w:GroupBox>
    <w:Button ID="btnClose" runat="server" Text="Close" Rule="Close" />
  </form>
</body>
</html>
