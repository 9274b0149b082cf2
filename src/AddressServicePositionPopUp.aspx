<%@ Page Language="C#" Inherits="Welririx.Property.AddressServicePositionPopUp" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Add / update a service position (ManageAddressServiceApplet, opened by OnAddAddressServicePosition and
     OnEditAddressServicePosition). InitialLoad clears gaAddressServicePositionPopup and builds the container
     uccServicePos into it (DynamicGUI), holding AddressServicePositions.ascx: the group area stays empty here.
     Button1SP and Button2SP are spacers in the button row. --%>
<html>
<head runat="server"><title>Service Position</title></head>
<body>
  <form id="Form1" runat="server">
    <w:NavigationBar ID="NavigationBarSP" runat="server" />
    <w:GroupArea ID="gaAddressServicePositionPopup" runat="server" />
    <div>
      <w:Button ID="Button1SP" runat="server" Text="" Visible="false" />
      <w:Button ID="Button2SP" runat="server" Text="" Visible="false" />
      <w:Button ID="btnPreviousSP" runat="server" Text="Previous" Rule="InfoPreviousButtonClicked" />
      <w:Button ID="btnNextSP" runat="server" Text="Next" Rule="InfoNextButtonClicked" />
      <w:Button ID="Button3SP" runat="server" Text="Close" Rule="OnCloseAddressServicePosition" />
      <w:Button ID="btnSaveSP" runat="server" Text="Save" Rule="OnSaveAddressServicePosition" />
    </div>
  </form>
</body>
</html>
