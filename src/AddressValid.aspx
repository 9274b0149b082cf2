<%@ Page Language="C#" Inherits="Welririx.Property.AddressValid" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<html>
<head runat="server"><title>Select Address</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <div><asp:Label ID="Label1" runat="server" Text="The address you entered:" /></div>
    <w:SubProcessBox ID="SubProcessBox1" runat="server" Title="Address entered" />
    <div><asp:Label ID="Label2" runat="server" Text="Existing addresses that match; pick one, or add the one you entered:" /></div>
    <w:GroupBox ID="GroupBox1" runat="server" GroupBoxTitle="Matching addresses">
      <w:Grid ID="Grid1" runat="server" Rule="Rule_SelectInGrid" PrimaryColumn="Address.AddressKey">
        <w:GridColumn ID="gridColumn1" runat="server" Bind="Address.AddressKey" HeaderText="Key" />
        <w:GridColumn ID="gridColumn2" runat="server" Bind="Address.StreetNumber" HeaderText="Number" />
        <w:GridColumn ID="gridColumn3" runat="server" Bind="Address.StreetName" HeaderText="Street" />
        <w:GridColumn ID="gridColumn4" runat="server" Bind="Address.City" HeaderText="City" />
        <w:GridColumn ID="gridColumn5" runat="server" Bind="Address.State" HeaderText="State" />
        <w:GridColumn ID="gridColumn6" runat="server" Bind="Address.ZIP" HeaderText="ZIP" />
        <w:GridColumn ID="gridColumn7" runat="server" Bind="Address.HouseNumber" HeaderText="House number" />
        <w:GridColumn runat="server" Bind="Address.Suburb" HeaderText="Suburb" />
        <w:GridColumn runat="server" Bind="Address.Town" HeaderText="Town" />
        <w:GridColumn runat="server" Bind="Address.Province" HeaderText="Province" />
        <w:GridColumn runat="server" Bind="Address.PostalCode" HeaderText="Postal code" />
        <w:GridColumn runat="server" Bind="Address.PostCode" HeaderText="Postcode" />
        <w:GridColumn runat="server" Bind="Address.CityName" HeaderText="City" />
        <w:GridColumn runat="server" Bind="Address.SubArea" HeaderText="Area" />
        <w:GridColumn runat="server" Bind="Address.SubArea_Building_Block" HeaderText="Block" />
      </w:Grid>
    </w:GroupBox>
    <div>
      <w:Button ID="Button1" runat="server" Text="Add" Rule="Rule_AddAddrClick" />
      <w:Button ID="button3" runat="server" Text="Cancel" Rule="Rule_CancelSearch" />
    </div>
  </form>
</body>
</html>
