<%@ Control Language="C#" Inherits="Welririx.Property.AddrOnlyPopup" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<w:SearchGridLayout ID="SearchGridLayout1" runat="server">
  <w:GroupBox ID="GroupBox1" runat="server" GroupBoxTitle="Search">
    <div><w:EditBox ID="ebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" /></div>
    <div><w:EditBox ID="ebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" /></div>
    <div><w:EditBox ID="ebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
    <div><w:EditBox ID="ebSuffix" runat="server" LabelText="Suffix" Bind="Address.Suffix.Code" /></div>
    <div><w:EditBox ID="ebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" /></div>
    <div><w:EditBox ID="ebStSub" runat="server" LabelText="Unit" Bind="Address.StreetSubDesignation" /></div>
    <div><w:EditBox ID="ebCity" runat="server" LabelText="City" Bind="Address.City" /></div>
    <div><w:EditBox ID="ebState" runat="server" LabelText="State" Bind="Address.State" /></div>
    <div><w:EditBox ID="ebZip" runat="server" LabelText="ZIP" Bind="Address.ZIP" /></div>
  </w:GroupBox>
  <w:Grid ID="Grid1" runat="server" Rule="Rule_SelectInGrid" PrimaryColumn="Address.AddressKey">
    <w:GridColumn ID="gridColumn1" runat="server" Bind="Address.StreetNumber" HeaderText="Number" />
    <w:GridColumn ID="gridColumn2" runat="server" Bind="Address.PreDirection" HeaderText="Direction" />
    <w:GridColumn ID="gridColumn3" runat="server" Bind="Address.StreetName" HeaderText="Street name" />
    <w:GridColumn ID="gridColumn4" runat="server" Bind="Address.Suffix" HeaderText="Suffix" />
    <w:GridColumn ID="gridColumn5" runat="server" Bind="Address.PostDirection" HeaderText="Post-direction" />
    <w:GridColumn ID="gridColumn6" runat="server" Bind="Address.StreetSubDesignation" HeaderText="Unit" />
    <w:GridColumn ID="gridColumn7" runat="server" Bind="Address.City" HeaderText="City" />
    <w:GridColumn ID="gridColumn8" runat="server" Bind="Address.State" HeaderText="State" />
    <w:GridColumn ID="gridColumn9" runat="server" Bind="Address.ZIP" HeaderText="ZIP" />
    <w:GridColumn ID="gridColumn10" runat="server" Bind="Address.AddressKey" HeaderText="Key" />
  </w:Grid>
</w:SearchGridLayout>
