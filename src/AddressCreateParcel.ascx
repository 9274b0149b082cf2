<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- The create form's parcels tab: a parcel ID typed in the new row links it (AddrAddParcelLinkRule); the US
     applet also unlinks (AddrDeleteParcelLinkRule). --%>
<w:Grid ID="grdParcelLink" runat="server" Bind="Address.AddressParcelLinks" PrimaryColumn="Parcel.ParcelID" AddRule="AddrAddParcelLinkRule" DeleteRule="AddrDeleteParcelLinkRule" CanAdd="true" CanDelete="true">
  <w:GridColumn ID="gcParcel" runat="server" Bind="Parcel.ParcelID" HeaderText="Parcel" Editable="true" />
</w:Grid>
