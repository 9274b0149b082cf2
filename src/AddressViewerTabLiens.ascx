<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The viewer's liens tab: the liens of the address, edited in place (AddrEditLienRule) or removed
     (AddrDeleteLienRule); the key opens the lien viewer. --%>
<w:Grid ID="grdAddrLien" runat="server" Bind="Address.AddressLiens" PrimaryColumn="LienKey" UpdateRule="AddrEditLienRule" DeleteRule="AddrDeleteLienRule" CanDelete="true">
  <w:GridColumn ID="alvtKeyCol" runat="server" Bind="LienKey" HeaderText="Lien" Zoom="Welririx.Property.AddressLienInfoViewerApplet" />
  <w:GridColumn ID="alvtFilingNum" runat="server" Bind="FilingNumber" HeaderText="Filing no." Editable="true" />
  <w:GridColumn ID="alvtFilingStatus" runat="server" Bind="FilingStatus.Code" HeaderText="Status" Editable="true" />
  <w:GridColumn ID="alvtFilingType" runat="server" Bind="FilingType.Code" HeaderText="Type" Editable="true" />
  <w:GridColumn ID="alvtFiledLocation" runat="server" Bind="FiledLocation" HeaderText="Filed at" Editable="true" />
  <w:GridColumn ID="alvtFiledBy" runat="server" Bind="FiledBy.EmployeeID" HeaderText="Filed by" Editable="true" />
  <w:GridColumn ID="alvtFiledDTTM" runat="server" Bind="FiledDateTime" HeaderText="Filed" Editable="true" />
  <w:GridColumn ID="alvtAmount" runat="server" Bind="Amount" HeaderText="Amount" Editable="true" />
  <w:GridColumn ID="alvtGrantee" runat="server" Bind="Grantee" HeaderText="Grantee" Editable="true" />
  <w:GridColumn ID="alvtGrantor" runat="server" Bind="Grantor" HeaderText="Grantor" Editable="true" />
  <w:GridColumn ID="alvtResolution" runat="server" Bind="Resolution.Code" HeaderText="Resolution" Editable="true" />
  <w:GridColumn ID="alvtResolvedBy" runat="server" Bind="ResolvedBy.EmployeeID" HeaderText="Resolved by" Editable="true" />
  <w:GridColumn ID="alvtResolvedDTTM" runat="server" Bind="ResolvedDateTime" HeaderText="Resolved" Editable="true" />
  <w:GridColumn ID="alvtUpdatedDTTM" runat="server" Bind="UpdatedDateTime" HeaderText="Updated" />
  <w:GridColumn ID="alvtHoldNum" runat="server" Bind="HoldNumber" HeaderText="Hold no." Editable="true" />
  <w:GridColumn ID="alvtServiceAuth" runat="server" Bind="ServiceAuthorizedBy" HeaderText="Service authorized by" Editable="true" />
  <w:GridColumn ID="alvtComments" runat="server" Bind="Comments" HeaderText="Comments" Editable="true" />
</w:Grid>
