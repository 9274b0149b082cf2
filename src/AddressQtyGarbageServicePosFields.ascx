<%@ Control Language="C#" Inherits="Welririx.Property.AddressQtyGarbageServicePosFields" %>
<%@ Register TagPrefix="w" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Framework" %>
<%-- Swapped into UCCQuantityGarbageField. The applet clears gaQtyGarbageServicePosField and builds into it at run time
     (DynamicGUI): the garbage or quantity fields, or the container uccServicePosGrid for the service positions.
     It must stay empty here: what DynamicGUI built is made again on later requests. --%>
<w:GroupArea ID="gaQtyGarbageServicePosField" runat="server" />
