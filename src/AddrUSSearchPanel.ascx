<%@ Control Language="C#" Inherits="Welririx.Property.AddrUSSearchPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<div><w:EditBox ID="SearchEdit_ebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" /></div>
<div><w:EditBox ID="SearchEdit_ebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" /></div>
<div><w:EditBox ID="SearchEdit_ebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
<div><w:EditBox ID="SearchEdit_ebSuffix" runat="server" LabelText="Suffix" Bind="Address.Suffix.Code" /></div>
<div><w:EditBox ID="SearchEdit_ebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" /></div>
<div><w:EditBox ID="SearchEdit_ebStSub" runat="server" LabelText="Unit" Bind="Address.StreetSubDesignation" /></div>
<div><w:EditBox ID="SearchEdit_ebCity" runat="server" LabelText="City" Bind="Address.City" /></div>
<div><w:EditBox ID="SearchEdit_ebState" runat="server" LabelText="State" Bind="Address.State" /></div>
<div><w:EditBox ID="SearchEdit_ebZip" runat="server" LabelText="ZIP" Bind="Address.ZIP" /></div>
<div><w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /></div>
<w:EditBox ID="ebStNum" runat="server" Visible="false" />
<w:EditBox ID="ebPreDir" runat="server" Visible="false" />
<w:EditBox ID="ebStName" runat="server" Visible="false" />
<w:EditBox ID="ebSuffix" runat="server" Visible="false" />
<w:EditBox ID="ebPostDir" runat="server" Visible="false" />
<w:EditBox ID="ebStSub" runat="server" Visible="false" />
<w:EditBox ID="ebIsectPreDir" runat="server" Visible="false" />
<w:EditBox ID="ebIsectStName" runat="server" Visible="false" />
<w:EditBox ID="ebIsectSuffix" runat="server" Visible="false" />
<w:EditBox ID="ebIsectPostDir" runat="server" Visible="false" />
<w:EditBox ID="ebBlockPreDir" runat="server" Visible="false" />
<w:EditBox ID="ebBlockStName" runat="server" Visible="false" />
<w:EditBox ID="ebBlockSuffix" runat="server" Visible="false" />
<w:EditBox ID="ebBlockPostDir" runat="server" Visible="false" />
<w:EditBox ID="ebCity" runat="server" Visible="false" />
<w:EditBox ID="ebState" runat="server" Visible="false" />
<w:EditBox ID="ebZip" runat="server" Visible="false" />
