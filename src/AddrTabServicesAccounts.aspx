<%@ Page Language="C#" Inherits="Welririx.Property.AddrTabServicesAccounts" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Asks before a service that accounts still take is removed: Continue stops their account services
     (OnConfirmRemoveServices), Cancel goes back (OnClickCancelConfirmation). --%>
<html>
<head runat="server"><title>Remove address service</title></head>
<body>
  <form id="form1" runat="server">
    <w:Label ID="lblMessage" runat="server" />
    <w:GroupArea ID="gaAccounts" runat="server" Title="Accounts taking the service">
      <w:Grid ID="gdAccounts" runat="server" Bind="AccountServices" PrimaryColumn="AccountServiceKey">
        <w:GridColumn ID="gcAccount" runat="server" Bind="Account.AccountKey" HeaderText="Account" />
        <w:GridColumn ID="gcStatus" runat="server" Bind="Status" HeaderText="Status" />
        <w:GridColumn ID="gcStartDate" runat="server" Bind="StartDate" HeaderText="Started" />
      </w:Grid>
      <div><w:EditBox ID="ebStopDate" runat="server" LabelText="Stop date" /></div>
    </w:GroupArea>
    <w:GroupArea ID="gaButtons" runat="server">
      <w:Button ID="btContinue" runat="server" Text="Continue" Rule="OnConfirmRemoveServices" />
      <w:Button ID="btCancel" runat="server" Text="Cancel" Rule="OnClickCancelConfirmation" />
    </w:GroupArea>
  </form>
</body>
</html>
