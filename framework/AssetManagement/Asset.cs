using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;

namespace Welririx.AssetManagement
{
	/// <summary>
	/// An asset: a row of the Asset table, which holds the assets of every type (the meters of
	/// the Water, Sewer and Storm families add their columns to it). Its location codes come from
	/// the code tables of its product family (Area, SubArea, District, Location; WaterArea … for
	/// water meters).
	/// </summary>
	[Serializable]
	public class Asset : Component, IAsset
	{
		public Asset()
		{
			AssetKey = 1;
			ID = MapNumber = "";
			AssetType = new AssetType();
			Area = new CodeValue(CodePrefix + "Area");
			SubArea = new CodeValue(CodePrefix + "SubArea");
			District = new CodeValue(CodePrefix + "District");
			Location = new CodeValue(CodePrefix + "Location");
			Parcel = ComponentFactory.Create<IParcel>();
		}

		protected override string Table { get { return "Asset"; } }

		protected override string[] KeyColumns { get { return new string[] { "AssetKey" }; } }

		/// <summary>The prefix of the code tables of the asset's product family ("" for the general ones).</summary>
		protected virtual string CodePrefix { get { return ""; } }

		public int AssetKey { get; set; }
		public string ID { get; set; }
		public IAssetType AssetType { get; private set; }
		public CodeValue Area { get; private set; }
		public CodeValue SubArea { get; private set; }
		public CodeValue District { get; private set; }
		public CodeValue Location { get; private set; }
		public string MapNumber { get; set; }
		public IParcel Parcel { get; private set; }
		public double XCoordinate { get; set; }
		public double YCoordinate { get; set; }
		public double ZCoordinate { get; set; }

		/// <summary>Loads the asset with this ID among the assets of the types whose component this is; "no data found" when there is none.</summary>
		public override Result LoadByID()
		{
			return LoadWhere("ID = @p0 AND AssetKey > 1 AND AssetType IN (SELECT AssetType FROM AssetType WHERE ComponentMoniker = @p1)", ID, MonikerName);
		}
	}

	[Serializable]
	public class AssetCollection : ComponentCollection<IAsset>, IAssetCollection, IReadOnlyComponent
	{
		public AssetCollection() : base("Welririx.AssetManagement.Asset") { }

		public int AssetType { get; set; }
		public int Address { get; set; }

		/// <summary>The assets of the type (any type when 1 or less) linked to the address or installed there now.</summary>
		public new Result Load()
		{
			return ComponentQuery.Fill(this, "Welririx.AssetManagement.Asset",
				"SELECT a.* FROM Asset a WHERE a.AssetKey > 1 AND (@p0 < 2 OR a.AssetType = @p0)"
				+ " AND (EXISTS (SELECT 1 FROM AssetAddress l WHERE l.Asset = a.AssetKey AND l.Address = @p1)"
				+ " OR EXISTS (SELECT 1 FROM LocationHistory h WHERE h.Asset = a.AssetKey AND h.Address = @p1 AND h.RemovedDate IS NULL))"
				+ " ORDER BY a.AssetKey", AssetType, Address);
		}
	}

	/// <summary>A link between an asset and an address; the pair is the key.</summary>
	[Serializable]
	public class AssetAddress : Component, IAssetAddress, ILinkComponentBase
	{
		public AssetAddress()
		{
			Asset = new Asset();
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
		}

		protected override string[] KeyColumns { get { return new string[] { "Asset", "Address" }; } }

		public IAsset Asset { get; private set; }
		public IAddress Address { get; set; }

		/// <summary>Loads the link of the asset and the address; "no data found" when they are not linked.</summary>
		public override Result LoadByID() { return LoadByKey(); }
	}

	[Serializable]
	public class LocationHistory : Component, ILocationHistory
	{
		public LocationHistory()
		{
			LocationHistoryKey = 1;
			Asset = new Asset();
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
		}

		public int LocationHistoryKey { get; set; }
		public IAsset Asset { get; private set; }
		public IAddress Address { get; private set; }
		public int Position { get; set; }
		public DateTime InstalledDate { get; set; }
		public DateTime RemovedDate { get; set; }

		/// <summary>The latest installation not removed, of an asset of the type, at the address and position.</summary>
		public Result GetCurrentAsset(int addressKey, int position, int assetType)
		{
			Result result = LoadWhere("LocationHistoryKey = (SELECT h.LocationHistoryKey FROM LocationHistory h JOIN Asset a ON a.AssetKey = h.Asset"
				+ " WHERE h.Address = @p0 AND h.Position = @p1 AND a.AssetType = @p2 AND h.RemovedDate IS NULL AND h.LocationHistoryKey > 1"
				+ " ORDER BY h.InstalledDate DESC, h.LocationHistoryKey DESC LIMIT 1)", addressKey, position, assetType);
			if (result.IsNoDataFound)
				Clear();
			return result;
		}
	}

	/// <summary>The asset helpers of the product.</summary>
	public static class BaseClassUtil
	{
		/// <summary>The moniker of the component the assets of the type are; empty for an unknown type.</summary>
		public static string GetAssetMonikerFromTypeCode(int assetType)
		{
			AssetType type = new AssetType();
			type.AssetType = assetType;
			Result result = type.LoadByKey();
			return result.IsSuccess && !result.IsNoDataFound ? type.ComponentMoniker : "";
		}
	}

	/// <summary>The person who read a meter.</summary>
	[Serializable]
	public class MeterReader : Component
	{
		public MeterReader()
		{
			MeterReaderKey = 1;
			Name = "";
		}

		public int MeterReaderKey { get; set; }
		public string Name { get; set; }
	}

	// The location codes of assets whose type is not a system type (AssetLocation and Asset).
	[Serializable]
	public class Area : CodeValue { public Area() : base("Area") { } }

	[Serializable]
	public class SubArea : CodeValue { public SubArea() : base("SubArea") { } }

	[Serializable]
	public class District : CodeValue { public District() : base("District") { } }

	[Serializable]
	public class Location : CodeValue { public Location() : base("Location") { } }
}
