<%@ Page Language="C#" Inherits="Welririx.Property.ManageAddressServicePage" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Manage an address service (ManageAddressServiceApplet). ebService must come before ebServiceType and
     ebServiceField1-3: SetControlValueContaining("ebService") takes the first control whose ID contains it.
     The edit boxes and check boxes of gaOptions are its direct children: SetBindAndMonikers rebinds them
     (bound boxes to AddressService-level values, unbound ebServiceType/ebAvailability/ebAsset to ServiceOptions). --%>
<html>
<head runat="server"><title>Address Service</title></head>
<body>
  <form id="form1" runat="server">
    <w:NavigationBar ID="NavigationBar1" runat="server" />
    <w:GroupArea ID="gaServiceDefinition" runat="server" Title="Service definition">
      <div>
        <w:EditBox ID="ebService" runat="server" LabelText="Service" Bind="AddressService.ServiceOptions.ServiceDefinition.Service" />
        <w:Button ID="btnPopupServiceDefinition" runat="server" Text="..." Rule="OnClickPopupServiceDefinition" />
      </div>
      <div><w:EditBox ID="ebDistrict" runat="server" LabelText="District" Bind="AddressService.ServiceOptions.ServiceDistrict.Code" /></div>
      <div><w:EditBox ID="ebAccountClass" runat="server" LabelText="Account class" Bind="AddressService.ServiceOptions.Class.Code" /></div>
      <div>
        <w:Label ID="lblLoadOrEditService" runat="server" Text="Load" />
        <w:Button ID="btnLoadOrEditService" runat="server" Text="Load / Edit" Rule="OnClickLoadOrEditServiceDefinition" />
      </div>
    </w:GroupArea>
    <w:GroupArea ID="gaOptions" runat="server" Title="Service options">
      <div><w:EditBox ID="ebServiceType" runat="server" LabelText="Type" /></div>
      <div><w:EditBox ID="ebAvailability" runat="server" LabelText="Availability" /></div>
      <div><w:EditBox ID="ebAsset" runat="server" LabelText="Asset" /></div>
      <div><w:EditBox ID="ebClass1" runat="server" LabelText="Class 1" Bind="AddressService.ServiceOptions.ServiceClass1.Code" /></div>
      <div><w:EditBox ID="ebClass2" runat="server" LabelText="Class 2" Bind="AddressService.ServiceOptions.ServiceClass2.Code" /></div>
      <div><w:CheckBox ID="chkForOwner" runat="server" LabelText="For owner" Bind="AddressService.IsForOwners" Rule="OnCheckBoxForOwner" /></div>
      <div><w:CheckBox ID="chkForTenant" runat="server" LabelText="For tenant" Bind="AddressService.IsForTenants" /></div>
      <div><w:CheckBox ID="chkForBuilder" runat="server" LabelText="For builder" Bind="AddressService.IsForBuilders" /></div>
      <div><w:EditBox ID="ebConsumptionBillable" runat="server" LabelText="Consumption billable %" Bind="AddressService.ServiceOptions.ConsumptionPercentage" TextFormat="Decimal" MinValue="0" MaxValue="100" /></div>
      <div><w:EditBox ID="ebImperviousArea" runat="server" LabelText="Impervious area %" Bind="AddressService.ImperviousPercentage" TextFormat="Decimal" MinValue="0" MaxValue="100" /></div>
      <div><w:EditBox ID="ebMoveInInstructions" runat="server" LabelText="Move-in instructions" Bind="AddressService.MoveInInstructions" /></div>
      <div><w:EditBox ID="ebFixedChgFromDate" runat="server" LabelText="Fixed charge from" TextFormat="Date" Visible="false" /></div>
      <div><w:EditBox ID="ebFixedChgToDate" runat="server" LabelText="Fixed charge to" TextFormat="Date" Visible="false" /></div>
    </w:GroupArea>
    <%-- AddressServiceField.ascx (GroupArea gaServiceField) is swapped in here. --%>
    <w:UserControlContainer ID="UCCServiceField" runat="server" />
    <%-- AddressQtyGarbageServicePosFields.ascx (GroupArea gaQtyGarbageServicePosField, into which DynamicGUI builds the
         garbage/quantity fields or the container uccServicePosGrid holding AddressServicePositionsGrid.ascx) or
         AddressServiceBlank.ascx is swapped in here. --%>
    <w:UserControlContainer ID="UCCQuantityGarbageField" runat="server" />
    <div>
      <w:Button ID="btnPrevious" runat="server" Text="Previous" Rule="InfoPrevious" />
      <w:Button ID="btnNext" runat="server" Text="Next" Rule="InfoNext" />
      <w:Button ID="btnSave" runat="server" Text="Save" Rule="OnSaveAddressService" />
      <w:Button ID="btnClose" runat="server" Text="Close" Rule="CloseWindow" />
    </div>
  </form>
</body>
</html>
