<%@ Control Language="C#" Inherits="Welririx.Property.AddrCASearchPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<div><w:EditBox ID="StreetebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" /></div>
<div><w:EditBox ID="StreetebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" /></div>
<div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
<div><w:EditBox ID="StreetebSuffix" runat="server" LabelText="Suffix" Bind="Address.StreetSuffix.Code" /></div>
<div><w:EditBox ID="StreetebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" /></div>
<div><w:EditBox ID="StreetebStSub" runat="server" LabelText="Unit" Bind="Address.StreetSubDesignation" /></div>
<div><w:EditBox ID="StreetebCity" runat="server" LabelText="City" Bind="Address.City" /></div>
<div><w:EditBox ID="StreetebState" runat="server" LabelText="Province" Bind="Address.Province" /></div>
<div><w:EditBox ID="ebPostalCode" runat="server" LabelText="Postal code" Bind="Address.PostalCode" /></div>
<div><w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /></div>
