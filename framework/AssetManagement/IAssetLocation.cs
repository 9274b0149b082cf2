using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Property;

namespace Welririx.AssetManagement
{
	/// <summary>How many assets of a type an address may have: one, or any number (at numbered positions).</summary>
	public enum AssetTypeClass
	{
		SingleInstance = 1,
		Unlimited = 2
	}

	/// <summary>
	/// An asset position at an address (Welririx.AssetManagement.AssetLocation): an asset type
	/// at a numbered position, with where it is (codes of the type's product family, map, parcel,
	/// coordinates).
	/// </summary>
	public interface IAssetLocation : IComponent
	{
		int AssetLocationKey { get; set; }
		IAddress Address { get; }
		IAssetType AssetType { get; }
		int Position { get; set; }
		string Area { get; set; }
		string SubArea { get; set; }
		string District { get; set; }
		string Location { get; set; }
		string MapNumber { get; set; }
		IParcel Parcel { get; }
		double XCoordinate { get; set; }
		double YCoordinate { get; set; }
		double ZCoordinate { get; set; }
		Result CopyFrom(IAssetLocation source);
		/// <summary>Puts the highest position of the address and asset type into Position; "no data found" when there is none.</summary>
		Result GetMaxPosition();
	}

	public interface IAssetLocationCollection : IEnumerable<IAssetLocation>, IComponent
	{
		int Count { get; }
		Result Load(DBOperativeCollection where);
	}

	/// <summary>A kind of asset, its code (AssetType) being a ServiceDefinitionAssetType value; the component its assets are.</summary>
	public interface IAssetType : IComponent
	{
		int AssetType { get; set; }
		string Description { get; }
		AssetTypeClass Class { get; }
		string ComponentMoniker { get; }
		bool IsSystemType();
		bool IsInstallable();
		bool HasPurchasedLicenseFamily();
	}

	public interface IAssetTypeCollection : IEnumerable<IAssetType>, IComponent
	{
		int Count { get; }
		Result Load();
	}

	/// <summary>An asset picked from the map drawer.</summary>
	public interface IBaseAsset
	{
		int AssetKey { get; }
	}

	/// <summary>An asset (every kind: the Asset table), found by its key or by its ID.</summary>
	public interface IAsset : IBaseAsset, IComponent
	{
		new int AssetKey { get; set; }
		string ID { get; set; }
		IAssetType AssetType { get; }
	}

	/// <summary>The assets of a type (AssetType) at an address (Address): linked to it or installed there.</summary>
	public interface IAssetCollection : IEnumerable<IAsset>, IComponent
	{
		int AssetType { set; }
		int Address { set; }
		int Count { get; }
		Result Load();
	}

	/// <summary>A link between an asset and an address; LoadByID says "no data found" while they are not linked.</summary>
	public interface IAssetAddress : IComponent
	{
		IAddress Address { get; set; }
		IAsset Asset { get; }
	}

	/// <summary>Where an asset was installed: an address and position, from its installation to its removal.</summary>
	public interface ILocationHistory : IComponent
	{
		IAsset Asset { get; }
		IAddress Address { get; }
		int Position { get; set; }
		DateTime InstalledDate { get; set; }
		DateTime RemovedDate { get; set; }
		/// <summary>Loads the asset of the type installed now at the address and position; "no data found" when there is none.</summary>
		Result GetCurrentAsset(int addressKey, int position, int assetType);
	}
}
