using System;
using System.Collections.Generic;
using Welririx.Core.Business;
using Welririx.Property;
using Welririx.UI.Web.Controls;

namespace Welririx.Core.Localization.AddressLocaleWorkhorse
{
	/// <summary>The address panel an applet shows, by m_nCurSwap.</summary>
	public enum AddressSwapTypes { AddressSwapStreet, AddressSwapIsect, AddressSwapBlock, AddressSwapRange }

	/// <summary>The address-type tabs, by index.</summary>
	public static class TABS
	{
		public const int Street = 0;
		public const int Intersection = 1;
		public const int Block = 2;
		public const int Range = 3;
	}

	/// <summary>
	/// What differs by the configured address locale (ComponentFactory.AddressLocale): the class
	/// behind each generic applet moniker, the popup-only view and the address columns of grids.
	/// </summary>
	public static class AddressLocaleHelper
	{
		private static string Locale { get { return ComponentFactory.AddressLocale.ToUpperInvariant(); } }

		/// <summary>The locale's class for a generic moniker (…AddressValidApplet, …AddressFullApplet for a page's address display …); other monikers stay as they are.</summary>
		public static string GetLocaleMoniker(string moniker)
		{
			switch (moniker)
			{
				case "Welririx.Property.AddressCreateApplet":
					return "Welririx.Property.Addr" + Locale + (Locale == "AU" ? "CreateAddress" : "CreateApplet");
				case "Welririx.Property.AddressValidApplet":
					return "Welririx.Property.Addr" + Locale + "ValidApplet";
				case "Welririx.Property.AddressSearchApplet":
					return "Welririx.Property.Addr" + Locale + "BrowserSearchApplet";
				case "Welririx.Property.AddressFullApplet":
					return "Welririx.Property.Addr" + Locale + "FullApplet";
				default:
					return moniker;
			}
		}

		public static string GetAddressPopupOnlyPageName() { return "Addr" + Locale + "PopupOnly.ascx"; }

		public static string GetUpdateRelationshipPageName() { return "UpdateRelationship" + Locale + ".aspx"; }

		/// <summary>
		/// The columns of a relationships grid: the key, this address's role, the other address in
		/// the locale's fields, its role, the dates and whether the link is current.
		/// </summary>
		public static string[] GetAddressRelationshipColumnIDs()
		{
			return new string[] { "gcKey", "gcRole", "gcAddress", "gcOtherRole", "gcEffective", "gcExpired", "Current" };
		}

		/// <summary>A row for a relationship of RelationshipSources: the other address is its source.</summary>
		public static object[] GetRelationshipSourceColumnData(IAddressRelationship relationship)
		{
			return Row(relationship, relationship.DestinationRelationship, relationship.Source, relationship.SourceRelationship);
		}

		/// <summary>A row for a relationship of RelationshipDestinations: the other address is its destination.</summary>
		public static object[] GetRelationshipDestinationColumnData(IAddressRelationship relationship)
		{
			return Row(relationship, relationship.SourceRelationship, relationship.Destination, relationship.DestinationRelationship);
		}

		private static object[] Row(IAddressRelationship relationship, IAddressRelationshipType role, IAddress other, IAddressRelationshipType otherRole)
		{
			string text;
			other.AsString(out text);
			bool current = relationship.ExpireDate == DateTime.MinValue || relationship.ExpireDate > DateTime.Now;
			return new object[] { relationship.AddressRelationshipKey, role.Code, text, otherRole.Code,
				relationship.EffectiveDate == DateTime.MinValue ? (object)DBNull.Value : relationship.EffectiveDate,
				relationship.ExpireDate == DateTime.MinValue ? (object)DBNull.Value : relationship.ExpireDate, current };
		}

		/// <summary>The source shows the address's fields: a separate source object takes them over.</summary>
		public static void SetupRelationshipSourceAddressDisplayColumns(IAddress address, IAddress source)
		{
			if (source != null && source != address)
				foreach (string field in ((Address)address).FieldNames)
					source.SetProperty(field, address.GetProperty(field));
		}

		public static Result InsertFullAppletDefaultGridColumns(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn)
		{
			return Insert(grid, index, moniker, bind, zoom, zoomColumn, false, false);
		}

		public static Result InsertFullAppletCompactGridColumns(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn)
		{
			return Insert(grid, index, moniker, bind, zoom, zoomColumn, true, false);
		}

		public static Result InsertFullAppletBlockIntersectionGridColumns(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn)
		{
			return Insert(grid, index, moniker, bind, zoom, zoomColumn, false, true);
		}

		public static Result InsertFullAppletCompactBlockIntersectionGridColumns(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn)
		{
			return Insert(grid, index, moniker, bind, zoom, zoomColumn, true, true);
		}

		public static Result InsertCompactAppletDefaultGridColumns(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn)
		{
			return Insert(grid, index, moniker, bind, zoom, zoomColumn, false, false);
		}

		public static Result InsertCompactAppletCompactGridColumns(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn)
		{
			return Insert(grid, index, moniker, bind, zoom, zoomColumn, true, false);
		}

		public static Result InsertCompactAppletBlockIntersectionGridColumns(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn)
		{
			return Insert(grid, index, moniker, bind, zoom, zoomColumn, false, true);
		}

		public static Result InsertCompactAppletCompactBlockIntersectionGridColumns(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn)
		{
			return Insert(grid, index, moniker, bind, zoom, zoomColumn, true, true);
		}

		/// <summary>
		/// Puts a column per address field (bound to bind + "." + field) in place of the column at
		/// index: the compact set stops at the street name; block and intersection modes add the
		/// second and third streets.
		/// </summary>
		private static Result Insert(Grid grid, int index, string moniker, string bind, string zoom, string zoomColumn, bool compact, bool streets)
		{
			GridColumn at = grid.Columns[index];
			List<string> fields = new List<string>(((Address)ComponentFactory.Create(ComponentFactory.AddressMoniker)).FieldNames);
			if (compact)
				fields = fields.GetRange(0, fields.IndexOf("StreetName") + 1);
			if (streets && !fields.Contains("Street2Name"))
				fields.AddRange(new[] { "Street2Name", "Street3Name" });
			int position = grid.Controls.IndexOf(at);
			grid.Controls.Remove(at);
			foreach (string field in fields)
				grid.Controls.AddAt(position++, new GridColumn { ID = at.ID + field, Bind = bind + "." + field, HeaderText = field, Moniker = moniker, Zoom = zoom, ZoomColumn = zoomColumn });
			return Result.Success;
		}
	}
}
