<%@ Control Language="C#" Inherits="Welririx.Property.AddrCASearchPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<div><w:EditBox ID="SearchEdit_ebStNum" runat="server" LabelText="Number" Bind="Address.StreetNumber" /></div>
<div><w:EditBox ID="SearchEdit_ebPreDir" runat="server" LabelText="Direction" Bind="Address.PreDirection.Code" /></div>
<div><w:EditBox ID="SearchEdit_ebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
<div><w:EditBox ID="SearchEdit_ebSuffix" runat="server" LabelText="Suffix" Bind="Address.StreetSuffix.Code" /></div>
<div><w:EditBox ID="SearchEdit_ebPostDir" runat="server" LabelText="Post-direction" Bind="Address.PostDirection.Code" /></div>
<div><w:EditBox ID="SearchEdit_ebStSub" runat="server" LabelText="Unit" Bind="Address.StreetSubDesignation" /></div>
<div><w:EditBox ID="SearchEdit_ebCity" runat="server" LabelText="City" Bind="Address.City" /></div>
<div><w:EditBox ID="SearchEdit_ebProvince" runat="server" LabelText="Province" Bind="Address.Province" /></div>
<div><w:EditBox ID="SearchEdit_ebPostalCode" runat="server" LabelText="Postal code" Bind="Address.PostalCode" /></div>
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
