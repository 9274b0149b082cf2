<%@ Page Language="C#" %>
<html>
<head><title>Address module</title></head>
<body>
  <h1>Address module</h1>
  <ul>
    <li><a href="Applet.ashx?moniker=Welririx.Property.AddrUSManageApplet">Browse US streets by index</a></li>
    <li><a href="Applet.ashx?moniker=Welririx.Stubs.HostFormApplet&amp;arg=Full">Enter an address in a form</a></li>
  </ul>
</body>
</html>
