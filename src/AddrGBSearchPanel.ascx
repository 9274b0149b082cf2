<%@ Control Language="C#" Inherits="Welririx.Property.AddrGBSearchPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<div><w:EditBox ID="ebSubHouseName" runat="server" LabelText="Sub-unit / flat" Bind="Address.SubUnitHouseName" /></div>
<div><w:EditBox ID="StreetebHouseName" runat="server" LabelText="House name" Bind="Address.HouseName" /></div>
<div><w:EditBox ID="StreetebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" /></div>
<div><w:EditBox ID="StreetebStName" runat="server" LabelText="Street" Bind="Address.StreetName" /></div>
<div><w:EditBox ID="StreetebLocality" runat="server" LabelText="Locality" Bind="Address.Locality" /></div>
<div><w:EditBox ID="ebLocality2" runat="server" LabelText="Locality 2" Bind="Address.Locality2" /></div>
<div><w:EditBox ID="StreetebTown" runat="server" LabelText="Town" Bind="Address.Town" /></div>
<div><w:EditBox ID="StreetebCounty" runat="server" LabelText="County" Bind="Address.County" /></div>
<div><w:EditBox ID="StreetebPostCode" runat="server" LabelText="Postcode" Bind="Address.PostCode" /></div>
<div><w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /></div>
