<%@ Control Language="C#" Inherits="Welririx.Property.AddrAUSearchPanel" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<div><w:EditBox ID="SearchEdit_StreetFlat" runat="server" LabelText="Flat" Bind="Address.Flat" /></div>
<div><w:EditBox ID="SearchEdit_StreetebHouseNum" runat="server" LabelText="House number" Bind="Address.HouseNumber" /></div>
<div><w:EditBox ID="SearchEdit_StreetebStName" runat="server" LabelText="Street name" Bind="Address.StreetName" /></div>
<div><w:EditBox ID="SearchEdit_StreetebSuffix" runat="server" LabelText="Street type" Bind="Address.StreetType.Code" /></div>
<div><w:EditBox ID="SearchEdit_StreetebCity" runat="server" LabelText="Suburb" Bind="Address.Suburb" /></div>
<div><w:EditBox ID="SearchEdit_StreetebState" runat="server" LabelText="State" Bind="Address.State" /></div>
<div><w:EditBox ID="SearchEdit_StreetebPC" runat="server" LabelText="Postcode" Bind="Address.PostalCode" /></div>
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
