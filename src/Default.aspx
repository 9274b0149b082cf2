<%@ Page Language="C#" %>
<html>
<head><title>Address module</title></head>
<body>
  <h1>Address module</h1>
  <ul>
    <li><a href="Applet.ashx?moniker=Welririx.Property.AddrUSManageApplet">Browse US streets by index</a></li>
  </ul>
</body>
</html>
