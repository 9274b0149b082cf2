<%@ Control Language="C#" Inherits="Welririx.Property.AddrGBBrowserSearchPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<div><w:EditBox ID="SearchEdit_ebSubHouseName" runat="server" LabelText="Sub-unit / flat" Bind="Address.SubUnitHouseName" /></div>
<div><w:EditBox ID="SearchEdit_ebHouseName" runat="server" LabelText="House name" Bind="Address.HouseName" /></div>
<div><w:EditBox ID="SearchEdit_ebStNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" /></div>
<div><w:EditBox ID="SearchEdit_ebStName" runat="server" LabelText="Street" Bind="Address.StreetName" /></div>
<div><w:EditBox ID="SearchEdit_StreetebIsectStName" runat="server" LabelText="Cross street" Bind="Address.Street2Name" /></div>
<div><w:EditBox ID="SearchEdit_StreetebBlockStName" runat="server" LabelText="Block street" Bind="Address.Street3Name" /></div>
<div><w:EditBox ID="SearchEdit_ebLocality" runat="server" LabelText="Locality" Bind="Address.Locality" /></div>
<div><w:EditBox ID="SearchEdit_ebLocality2" runat="server" LabelText="Locality 2" Bind="Address.Locality2" /></div>
<div><w:EditBox ID="SearchEdit_ebTown" runat="server" LabelText="Town" Bind="Address.Town" /></div>
<div><w:EditBox ID="SearchEdit_ebCounty" runat="server" LabelText="County" Bind="Address.County" /></div>
<div><w:EditBox ID="SearchEdit_ebPostCode" runat="server" LabelText="Postcode" Bind="Address.PostCode" /></div>
<w:GroupBox ID="gbLinked" runat="server" GroupBoxTitle="Linked parcel and property">
  <div><w:EditBox ID="ebLinkedParcelID" runat="server" LabelText="Parcel ID" /></div>
  <div><w:EditBox ID="ebLinkedParcelName" runat="server" LabelText="Parcel name" /></div>
  <div><w:EditBox ID="ebLinkedParcelType" runat="server" LabelText="Parcel type" /></div>
  <div><w:EditBox ID="ebLinkedParcelStatus" runat="server" LabelText="Parcel status" /></div>
  <div><w:EditBox ID="ebLinkedCounty" runat="server" LabelText="County" /></div>
  <div><w:EditBox ID="ebLinkedArea" runat="server" LabelText="Area" /></div>
  <div><w:EditBox ID="ebLinkedSubdivision" runat="server" LabelText="Subdivision" /></div>
  <div><w:EditBox ID="ebLinkedSection" runat="server" LabelText="Section" /></div>
  <div><w:EditBox ID="ebLinkedLot" runat="server" LabelText="Lot" /></div>
  <div><w:EditBox ID="ebLinkedBlock" runat="server" LabelText="Block" /></div>
  <div><w:EditBox ID="ebLinkedDistrict" runat="server" LabelText="District" /></div>
  <div><w:EditBox ID="ebLinkedPropertyID" runat="server" LabelText="Property ID" /></div>
  <div><w:EditBox ID="ebLinkedPropertyName" runat="server" LabelText="Property name" /></div>
  <div><w:EditBox ID="ebLinkedPropertyType" runat="server" LabelText="Property type" /></div>
</w:GroupBox>
<div><w:Button ID="btnLookup" runat="server" Text="Lookup" Rule="OnClickPopupAddress" /></div>
