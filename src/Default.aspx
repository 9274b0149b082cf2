<%@ Page Language="C#" %>
<script runat="server">
	// A job of an applet kind of the configured locale: its link, or a note that the locale has none.
	string Job(string kind, string text)
	{
		if (!Has(kind))
			return text + ": the " + Welririx.Core.Business.ComponentFactory.AddressLocale.ToUpperInvariant() + " address locale has none.";
		return "<a href=\"Applet.ashx?moniker=Welririx.Stubs.HostFormApplet&amp;arg=" + kind + "\">" + text + "</a>";
	}

	// Whether the configured locale has an applet of that kind.
	bool Has(string kind)
	{
		return Welririx.UI.Web.AppletRuntime.FindAppletType("Welririx.Property.Addr" + Welririx.Core.Business.ComponentFactory.AddressLocale.ToUpperInvariant() + kind + "Applet") != null;
	}

	// The key of the newest current address, which the forms below offer.
	int Newest()
	{
		Welririx.Core.Data.DBOperativeCollection select = new Welririx.Core.Data.DBOperativeCollection(), where = new Welririx.Core.Data.DBOperativeCollection();
		select.Add(new Welririx.Core.Data.IDOperativeByCommonID("Property", "Address.AddressKey"));
		where.Add(new Welririx.Core.Data.IDOperativeByCommonID("Property", "Address.IsCurrent", Welririx.Core.Data.ComparisonOperator.Equal, true));
		Welririx.Core.Data.SqlBuilder query = new Welririx.Core.Data.SqlBuilder(null);
		query.SetAllSelectColumns(select);
		query.SetAllWhereOperatives(where);
		Welririx.Core.Data.Paging.DataSetPager data = null;
		int newest = 1;
		if (query.ExecuteSql(ref data).IsSuccess)
			foreach (System.Data.DataRow row in data.Tables[0].Rows)
				newest = Math.Max(newest, Convert.ToInt32(row[0]));
		return newest;
	}
</script>
<html>
<head><title>Address module</title></head>
<body>
  <h1>Address module</h1>
  <ul>
    <li><a href="Applet.ashx?moniker=Welririx.Property.AddrUSManageApplet">Browse US streets by index</a></li>
    <li><%= Job("Full", "Enter an address in a form") %></li>
    <li><a href="Applet.ashx?moniker=Welririx.Search.SearchApplet">Search addresses</a></li>
    <li><%= Job("Compact", "Compact address entry") %></li>
    <li><%= Job("AddrOnly", "Simple street address") %></li>
    <li><form action="Applet.ashx"><%= Job("AddrOnlyReadOnly", "Show an address read-only") %><% if (Has("AddrOnlyReadOnly")) { %>
      <input type="hidden" name="moniker" value="Welririx.Stubs.HostFormApplet" />
      <input type="hidden" name="arg" value="AddrOnlyReadOnly" />
      address key <input name="arg" size="6" /> (empty: the newest) <input type="submit" value="Show" /><% } %></form></li>
    <li><form action="Applet.ashx">Manage an address service:
      <input type="hidden" name="moniker" value="Welririx.Property.ManageAddressServiceApplet" />
      <input type="hidden" name="arg" value="0" />
      address key <input name="arg" size="6" value="<%= Newest() %>" /> <input type="submit" value="Add a service" /></form></li>
    <li><form action="Applet.ashx">Add an asset position at an address:
      <input type="hidden" name="moniker" value="Welririx.Property.AddressPositionPopupApplet" />
      address key <input name="arg" size="6" value="<%= Newest() %>" /> <input type="submit" value="Add a position" /></form></li>
    <li><a href="Applet.ashx?moniker=Welririx.Property.AddressCreateApplet">Create an address</a></li>
    <li><a href="Applet.ashx?moniker=Welririx.Stubs.HostFormApplet&amp;arg=Full">Pick an address (address popup)</a>: the form's "Pick an address"</li>
    <li><form action="Applet.ashx">View an address:
      <input type="hidden" name="moniker" value="Welririx.Property.AddressViewerApplet" />
      address key <input name="arg" size="6" value="<%= Newest() %>" /> <input type="submit" value="View" /></form></li>
    <li><form action="Applet.ashx">View a lien:
      <input type="hidden" name="moniker" value="Welririx.Property.AddressLienInfoViewerApplet" />
      lien key <input name="arg" size="6" /> <input type="submit" value="View" /></form></li>
  </ul>
</body>
</html>
