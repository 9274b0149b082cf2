<%@ Control Language="C#" Inherits="Welririx.Property.AddrJPBrowserSearchPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<div><w:EditBox ID="SearchEdit_PostalSymbol" runat="server" LabelText="Postal code" Bind="Address.PostalCode" /></div>
<div><w:EditBox ID="SearchEdit_PrefixNameId" runat="server" LabelText="Prefecture code" Bind="Address.State.Code" /></div>
<div><w:EditBox ID="SearchEdit_CityName" runat="server" LabelText="City" Bind="Address.CityName" /></div>
<div><w:EditBox ID="SearchEdit_SuburbArea" runat="server" LabelText="Area" Bind="Address.SubArea" /></div>
<div><w:EditBox ID="SearchEdit_BuildingID" runat="server" LabelText="Block / building" Bind="Address.SubArea_Building_Block" /></div>
<div><w:EditBox ID="SearchEdit_NameId" runat="server" LabelText="Name" Bind="Address.LastNameFirstNameTitle" /></div>
<div><w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /></div>
