using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;

namespace Welririx.AssetManagement
{
	/// <summary>
	/// An asset position at an address. A new one has key 0. A single-instance type has one
	/// position at an address; other types have numbered positions, each once.
	/// </summary>
	[Serializable]
	public class AssetLocation : Component, IAssetLocation
	{
		public AssetLocation()
		{
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			AssetType = new AssetType();
			Area = SubArea = District = Location = MapNumber = "";
			Parcel = ComponentFactory.Create<IParcel>();
		}

		public int AssetLocationKey { get; set; }
		public IAddress Address { get; private set; }
		public IAssetType AssetType { get; private set; }
		public int Position { get; set; }
		public string Area { get; set; }
		public string SubArea { get; set; }
		public string District { get; set; }
		public string Location { get; set; }
		public string MapNumber { get; set; }
		public IParcel Parcel { get; private set; }
		public double XCoordinate { get; set; }
		public double YCoordinate { get; set; }
		public double ZCoordinate { get; set; }

		/// <summary>Inserts the position; without a position number it takes the next free one.</summary>
		public override Result Add()
		{
			Result result = Check();
			if (result.IsSuccess && Position <= 0)
			{
				AssetLocation last = new AssetLocation();
				last.Address.AddressKey = Address.AddressKey;
				last.AssetType.AssetType = AssetType.AssetType;
				result = last.GetMaxPosition();
				Position = result.IsNoDataFound ? 1 : last.Position + 1;
				result = result.HasFailed ? result : Check();
			}
			return result.HasFailed ? result : Insert();
		}

		public override Result Update()
		{
			Result result = Check();
			return result.HasFailed ? result : base.Update();
		}

		/// <summary>
		/// Loads the position of the address and asset type (for a type that is not single-instance,
		/// at this Position); "no data found" when there is none.
		/// </summary>
		public override Result LoadByID()
		{
			if (AssetType.Class == AssetTypeClass.SingleInstance)
				return LoadWhere("Address = @p0 AND AssetType = @p1 AND AssetLocationKey > 1 ORDER BY Position", Address.AddressKey, AssetType.AssetType);
			return LoadWhere("Address = @p0 AND AssetType = @p1 AND Position = @p2 AND AssetLocationKey > 1", Address.AddressKey, AssetType.AssetType, Position);
		}

		public Result CopyFrom(IAssetLocation source)
		{
			CopyValues((Component)source);
			return Result.Success;
		}

		public Result GetMaxPosition()
		{
			object max;
			Result result = ComponentQuery.Scalar("SELECT MAX(Position) FROM AssetLocation WHERE Address = @p0 AND AssetType = @p1 AND AssetLocationKey > 1",
				new object[] { Address.AddressKey, AssetType.AssetType }, out max);
			if (result.HasFailed)
				return result;
			if (max == null)
				return Result.NoDataFound;
			Position = max.CastToInt();
			return Result.Success;
		}

		/// <summary>An address and a type are needed; a single-instance type once at an address, any other type once at a position.</summary>
		private Result Check()
		{
			if (Address.AddressKey < 2 || AssetType.AssetType < 2)
				return new Result(this, -1L, ResultSeverity.Error, "An asset position needs an address and an asset type.");
			bool single = AssetType.Class == AssetTypeClass.SingleInstance;
			object count;
			Result result = ComponentQuery.Scalar("SELECT COUNT(*) FROM AssetLocation WHERE Address = @p0 AND AssetType = @p1 AND AssetLocationKey <> @p2 AND AssetLocationKey > 1"
				+ (single ? "" : " AND Position = @p3"), new object[] { Address.AddressKey, AssetType.AssetType, AssetLocationKey, Position }, out count);
			if (result.IsSuccess && count.CastToInt() > 0)
				return new Result(this, -1L, ResultSeverity.Error, single ? "Duplicate type already exists." : "Position " + Position + " of " + AssetType.Description + " already exists at the address.");
			return result;
		}
	}

	[Serializable]
	public class AssetLocationCollection : ComponentCollection<IAssetLocation>, IAssetLocationCollection
	{
		public AssetLocationCollection() : base("Welririx.AssetManagement.AssetLocation") { }
	}

	/// <summary>
	/// The columns of an asset type. They live in this base class because a class cannot declare
	/// a member named as itself, and the type's code column (and IAssetType member) is AssetType.
	/// A type whose code was set without loading loads itself when any other value is read.
	/// </summary>
	[Serializable]
	public abstract class AssetTypeBase : Component
	{
		private int m_code = 1;
		private int m_loaded = 1;
		private bool m_loading;
		private string m_description = "";
		private AssetTypeClass m_class = AssetTypeClass.SingleInstance;
		private string m_moniker = "";
		private bool m_system;
		private bool m_installable;

		protected override string[] KeyColumns { get { return new string[] { "AssetType" }; } }

		protected override bool AutoKey { get { return false; } }

		public int AssetType { get { return m_code; } set { m_code = value; } }
		public string Description { get { Ensure(); return m_description; } set { m_description = value; } }
		public AssetTypeClass Class { get { Ensure(); return m_class; } set { m_class = value; } }
		/// <summary>The moniker of the component the assets of the type are.</summary>
		public string ComponentMoniker { get { Ensure(); return m_moniker; } set { m_moniker = value; } }
		/// <summary>A type of the product (its codes come from its product family's tables).</summary>
		public bool SystemType { get { Ensure(); return m_system; } set { m_system = value; } }
		/// <summary>Its assets are installed at positions.</summary>
		public bool Installable { get { Ensure(); return m_installable; } set { m_installable = value; } }

		public bool IsSystemType() { return SystemType; }

		public bool IsInstallable() { return Installable; }

		/// <summary>Always false: licences stay refused in this project.</summary>
		public bool HasPurchasedLicenseFamily() { return false; }

		protected override void SetValue(string column, object value)
		{
			base.SetValue(column, value);
			if (column == "AssetType")
				m_loaded = m_code;
		}

		private void Ensure()
		{
			if (m_loading || m_code < 2 || m_loaded == m_code)
				return;
			m_loading = true;
			try
			{
				LoadByKey();
			}
			finally
			{
				m_loading = false;
				m_loaded = m_code;
			}
		}
	}

	[Serializable]
	public class AssetType : AssetTypeBase, IAssetType
	{
	}

	[Serializable]
	public class AssetTypeCollection : ComponentCollection<IAssetType>, IAssetTypeCollection, IReadOnlyComponent
	{
		public AssetTypeCollection() : base("Welririx.AssetManagement.AssetType") { }

		/// <summary>Every asset type, by description.</summary>
		public new Result Load()
		{
			return ComponentQuery.Fill(this, "Welririx.AssetManagement.AssetType", "SELECT * FROM AssetType WHERE AssetType > 1 ORDER BY Description");
		}
	}
}
