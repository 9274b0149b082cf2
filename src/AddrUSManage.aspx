<%@ Page Language="C#" Inherits="Welririx.Property.AddrUSManage" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<html>
<head runat="server"><title>Browse US streets</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:GroupBox ID="gbSearchStreet" runat="server" GroupBoxTitle="Streets by index">
      <w:Grid ID="grdIndex" runat="server" Rule="OnIndexSelect" PrimaryColumn="IndexVal">
        <w:GridColumn ID="gridColumn1" runat="server" Bind="IndexVal" HeaderText="Index" />
      </w:Grid>
      <w:Grid ID="grdStreetName" runat="server">
        <w:GridColumn ID="gridColumn2" runat="server" Bind="StreetName" HeaderText="Street" />
      </w:Grid>
    </w:GroupBox>
    <w:GroupBox ID="gbAddresses" runat="server" GroupBoxTitle="Addresses">
      <w:Grid ID="grdAddresses" runat="server" />
    </w:GroupBox>
  </form>
</body>
</html>
