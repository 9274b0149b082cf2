<%@ Page Language="C#" Inherits="Welririx.Property.AddressLienInfoViewer" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The lien viewer (AddressLienInfoViewerApplet): the lien's filing, amounts and parties, its address, and
     its resolution, which Save records (OnClickSaveResolution). Previous / Next walk the grid it was opened from. --%>
<html>
<head runat="server"><title>Lien</title></head>
<body>
  <form id="Form2" runat="server">
    <w:NavigationBar ID="nbLienInfoViewer" runat="server" />
    <div>
      <w:Button ID="btnPrevious" runat="server" Text="Previous" Rule="InfoPrevious" />
      <w:Button ID="btnNext" runat="server" Text="Next" Rule="InfoNext" />
      <w:Button ID="btnSave" runat="server" Text="Save" Rule="OnClickSaveResolution" />
      <w:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCloseRule" />
    </div>
    <w:GroupArea ID="gaGeneralInfo" runat="server" Title="Lien">
      <div><w:Label ID="lblServiceAddress" runat="server" Text="Service address" /></div>
      <w:AddressControl ID="uccAddress" runat="server" Moniker="Welririx.Property.AddressFullApplet" Bind="AddressLien.Address" Type="STREETGISONLY" GroupTitle="Address" />
      <div><w:EditBox ID="ebFilingNo" runat="server" LabelText="Filing no." Bind="AddressLien.FilingNumber" Enabled="false" /></div>
      <div><w:EditBox ID="ebFilingType" runat="server" LabelText="Filing type" Bind="AddressLien.FilingType.Code" Enabled="false" /></div>
      <div><w:EditBox ID="ebFilingStatus" runat="server" LabelText="Filing status" Bind="AddressLien.FilingStatus.Code" Enabled="false" /></div>
      <div><w:EditBox ID="ebFilingLocation" runat="server" LabelText="Filed at" Bind="AddressLien.FiledLocation" Enabled="false" /></div>
      <div><w:EditBox ID="ebFiledBy" runat="server" LabelText="Filed by" Bind="AddressLien.FiledBy.EmployeeID" Enabled="false" /></div>
      <div><w:EditBox ID="ebFiledByFullName" runat="server" LabelText="Name" Bind="AddressLien.FiledBy.Description" Enabled="false" /></div>
      <div><w:EditBox ID="ebFiledDate" runat="server" LabelText="Filed" Bind="AddressLien.FiledDateTime" Enabled="false" /></div>
      <div><w:EditBox ID="ebLienAmount" runat="server" LabelText="Amount" Bind="AddressLien.Amount" Enabled="false" /></div>
      <div><w:EditBox ID="ebGrantee" runat="server" LabelText="Grantee" Bind="AddressLien.Grantee" Enabled="false" /></div>
      <div><w:EditBox ID="ebGrantor" runat="server" LabelText="Grantor" Bind="AddressLien.Grantor" Enabled="false" /></div>
      <div><w:EditBox ID="ebUpdatedOn" runat="server" LabelText="Updated" Bind="AddressLien.UpdatedDateTime" Enabled="false" /></div>
      <div><w:EditBox ID="ebHoldNo" runat="server" LabelText="Hold no." Bind="AddressLien.HoldNumber" Enabled="false" /></div>
      <div><w:EditBox ID="ebServiceAuthBy" runat="server" LabelText="Service authorized by" Bind="AddressLien.ServiceAuthorizedBy" Enabled="false" /></div>
    </w:GroupArea>
    <w:GroupArea ID="gaResolution" runat="server" Title="Resolution">
      <div><w:EditBox ID="ebResolution" runat="server" LabelText="Resolution" Bind="AddressLien.Resolution.Code" /></div>
      <div><w:EditBox ID="ebResolvedBy" runat="server" LabelText="Resolved by" Bind="AddressLien.ResolvedBy.EmployeeID" /></div>
      <div><w:EditBox ID="ebResolveDate" runat="server" LabelText="Resolved" Bind="AddressLien.ResolvedDateTime" /></div>
    </w:GroupArea>
    <w:GroupArea ID="gaComments" runat="server" Title="Comments">
      <div><w:EditBox ID="ebComments" runat="server" LabelText="Comments" Bind="AddressLien.Comments" Enabled="false" /></div>
    </w:GroupArea>
  </form>
</body>
</html>
