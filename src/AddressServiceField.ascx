<%@ Control Language="C#" Inherits="System.Web.UI.UserControl" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Service fields (swapped into UCCServiceField by ManageAddressServiceApplet, into a tab by AddressViewerApplet).
     The applets clear gaServiceField and build into it at run time (DynamicGUI): ttServiceField1-3, lblServiceField1-3,
     ebServiceField1-3 (rule OnTextChangeServiceField1-3), or lblNone / lblCreateAddressServicess. It must stay empty
     here: what DynamicGUI built is made again on later requests, next to whatever the markup holds. --%>
<w:GroupArea ID="gaServiceField" runat="server" Title="Service fields" />
