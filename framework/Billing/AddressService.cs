using System;
using System.Collections.Generic;
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;

namespace Welririx.Billing
{
	/// <summary>
	/// A service option attached to an address. Loading it loads its positions and its garbage
	/// and quantity fields with their items; ManageAddressAndAccountService saves them all in one
	/// transaction. Unless the address allows duplicate services, an address has one active (not
	/// removed) service of an option.
	/// </summary>
	[Serializable]
	public class AddressService : Component, IAddressService
	{
		/// <summary>The code of "duplicate services exist".</summary>
		public const long DuplicateServicesExist = 7348993;

		private readonly ComponentCollection<IAddressServicePosition> m_positions;
		private readonly AddressGarbageFieldCollection m_garbageFields = new AddressGarbageFieldCollection();
		private readonly AddressQuantityFieldCollection m_quantityFields = new AddressQuantityFieldCollection();

		public AddressService()
		{
			AddressServiceKey = 1;
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			ServiceOptions = new ServiceOptions();
			ServiceClass1 = new CodeValue("ServiceClass1");
			ServiceClass2 = new CodeValue("ServiceClass2");
			MoveInInstructions = "";
			m_positions = new ComponentCollection<IAddressServicePosition>(this, "Welririx.Billing.AddressServicePosition", "AddressService");
		}

		public int AddressServiceKey { get; set; }
		public IAddress Address { get; private set; }
		public IServiceOptions ServiceOptions { get; private set; }
		public CodeValue ServiceClass1 { get; private set; }
		public CodeValue ServiceClass2 { get; private set; }
		public string MoveInInstructions { get; set; }
		public bool IsForBuilders { get; set; }
		public bool IsForOwners { get; set; }
		public bool IsForTenants { get; set; }
		public double ConsumptionPercentage { get; set; }
		public double ImperviousPercentage { get; set; }
		public double ServiceField1Value { get; set; }
		public double ServiceField2Value { get; set; }
		public double ServiceField3Value { get; set; }
		public DateTime RemovedDateTime { get; set; }

		public ComponentCollection<IAddressServicePosition> AddressServicePositions { get { return m_positions; } }

		public IAddressGarbageFieldCollection AddressGarbageFields { get { return m_garbageFields; } }

		public IAddressQuantityFieldCollection AddressQuantityFields { get { return m_quantityFields; } }

		/// <summary>Loads the service with its positions and its garbage and quantity fields.</summary>
		public override Result LoadByKey()
		{
			Result result = base.LoadByKey();
			ClearChildren();
			if (result.IsSuccess && !result.IsNoDataFound)
				result += LoadChildren();
			return result;
		}

		public override Result Clear()
		{
			Result result = base.Clear();
			ClearChildren();
			return result;
		}

		/// <summary>
		/// Takes the other service's values (its key included) and copies of its garbage and
		/// quantity fields and items; not its positions (a duplicate service gets its own).
		/// </summary>
		public Result CopyFrom(IAddressService source)
		{
			AddressService from = (AddressService)source;
			CopyValues(from);
			ClearChildren();
			foreach (AddressGarbageField field in from.m_garbageFields)
				m_garbageFields.Add(field.Duplicate());
			foreach (AddressQuantityField field in from.m_quantityFields)
				m_quantityFields.Add(field.Duplicate());
			return Result.Success;
		}

		/// <summary>
		/// Fails with code 7348993 when duplicate services exist at the address. For an option
		/// (key above 1): when another active service of it is there, unless the address allows
		/// duplicate services. For no option (key 1 or less): when any option has two active
		/// services there, whatever the address allows (the test before duplicates are disallowed).
		/// </summary>
		public Result ValidateDuplicateServiceExists(int addressKey, int serviceOptionsKey)
		{
			object found;
			Result result;
			if (serviceOptionsKey > 1)
			{
				IAddress address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
				address.AddressKey = addressKey;
				result = address.LoadByKey();
				if (result.HasFailed || address.AllowDuplicateServices)
					return result.HasFailed ? result : Result.Success;
				result = ComponentQuery.Scalar("SELECT COUNT(*) FROM AddressService WHERE Address = @p0 AND ServiceOptions = @p1"
					+ " AND RemovedDateTime IS NULL AND AddressServiceKey > 1 AND AddressServiceKey <> @p2",
					new object[] { addressKey, serviceOptionsKey, AddressServiceKey }, out found);
			}
			else
				result = ComponentQuery.Scalar("SELECT COUNT(*) FROM (SELECT ServiceOptions FROM AddressService WHERE Address = @p0"
					+ " AND RemovedDateTime IS NULL AND AddressServiceKey > 1 GROUP BY ServiceOptions HAVING COUNT(*) > 1)",
					new object[] { addressKey }, out found);
			if (result.IsSuccess && found.CastToInt() > 0)
				return new Result(this, DuplicateServicesExist, ResultSeverity.Error, "Duplicate services exist at the address.");
			return result.HasFailed ? result : Result.Success;
		}

		/// <summary>
		/// Saves the service (inserted when its key is 1 or less, refused when that makes a
		/// duplicate), its positions (unique by address and position), and its garbage and
		/// quantity fields and items (quantities within their item's minimum and maximum, 0 being
		/// no maximum; a field's quantity is the sum of its items), in one transaction. Stored rows
		/// the collections no longer hold are deleted. With addToAccount the service is added to
		/// the active or initiated accounts at the address that do not bill it yet.
		/// </summary>
		public Result ManageAddressAndAccountService(bool addToAccount)
		{
			int key = AddressServiceKey;
			Dictionary<AddressServicePosition, int> positionKeys = new Dictionary<AddressServicePosition, int>();
			foreach (AddressServicePosition position in m_positions)
				positionKeys[position] = position.AddressServicePositionKey;

			Result result = InTransaction(delegate
			{
				if (Address.AddressKey < 2 || ServiceOptions.ServiceOptionsKey < 2)
					return new Result(this, -1L, ResultSeverity.Error, "An address service needs an address and a service option.");
				Result saved;
				if (AddressServiceKey <= 1)
				{
					saved = ValidateDuplicateServiceExists(Address.AddressKey, ServiceOptions.ServiceOptionsKey);
					if (saved.IsSuccess)
						saved = Insert();
				}
				else
				{
					saved = Update();
					if (saved.IsNoDataFound)
						saved = new Result(this, -1L, ResultSeverity.Error, "Address service " + AddressServiceKey + " does not exist.");
				}
				if (saved.IsSuccess)
					saved += SavePositions();
				if (saved.IsSuccess)
					saved += SaveGarbageFields();
				if (saved.IsSuccess)
					saved += SaveQuantityFields();
				if (saved.IsSuccess && addToAccount)
					saved += AddToAccounts();
				return saved;
			});

			if (result.HasFailed)
			{
				// Rolled back: the keys given by the inserts are gone again.
				AddressServiceKey = key;
				foreach (KeyValuePair<AddressServicePosition, int> position in positionKeys)
					position.Key.AddressServicePositionKey = position.Value;
			}
			return result;
		}

		/// <summary>Deletes the service and its positions, fields and items; refused while account services refer to it.</summary>
		public Result RemoveAddressService()
		{
			if (AddressServiceKey < 2)
				return Result.NoDataFound;
			Result result = InTransaction(delegate
			{
				object count;
				Result removed = ComponentQuery.Scalar("SELECT COUNT(*) FROM AccountService WHERE AddressService = @p0", new object[] { AddressServiceKey }, out count);
				if (removed.IsSuccess && count.CastToInt() > 0)
					return new Result(this, -1L, ResultSeverity.Error, "Account services refer to address service " + AddressServiceKey + "; stop them instead.");
				foreach (string table in new string[] { "AddressGarbageItem", "AddressGarbageField", "AddressQuantityItem", "AddressQuantityField", "AddressServicePosition" })
					removed += ComponentQuery.Execute("DELETE FROM \"" + table + "\" WHERE AddressService = @p0", AddressServiceKey);
				return removed.HasFailed ? removed : removed + Delete();
			});
			if (result.IsSuccess)
				ClearChildren();
			return result;
		}

		/// <summary>Loads the positions and the garbage and quantity fields of the loaded service.</summary>
		internal Result LoadChildren()
		{
			return m_positions.Load() + m_garbageFields.LoadFor(this) + m_quantityFields.LoadFor(this);
		}

		private void ClearChildren()
		{
			m_positions.Clear();
			m_garbageFields.Clear();
			m_quantityFields.Clear();
		}

		private Result SavePositions()
		{
			Result result = Result.Success;
			List<object> kept = new List<object>();
			HashSet<string> taken = new HashSet<string>();
			foreach (AddressServicePosition position in m_positions)
			{
				if (position.Address.AddressKey < 2)
					return new Result(this, -1L, ResultSeverity.Error, "Service position " + position.Position + " has no address.");
				if (!taken.Add(position.Address.AddressKey + "/" + position.Position))
					return new Result(this, -1L, ResultSeverity.Error, "Position " + position.Position + " is given twice for address " + position.Address.AddressKey + ".");
				position.AddressService = this;
				Result saved = position.AddressServicePositionKey > 1 ? position.Update() : Result.NoDataFound;
				if (saved.IsNoDataFound)
					saved = position.Add();
				result += saved;
				if (result.HasFailed)
					return result;
				kept.Add(position.AddressServicePositionKey);
			}
			return result + ComponentQuery.DeleteOthers("AddressServicePosition", "AddressService", AddressServiceKey, "AddressServicePositionKey", kept);
		}

		private Result SaveGarbageFields()
		{
			Result result = Result.Success;
			List<object> fields = new List<object>();
			List<object> items = new List<object>();
			foreach (AddressGarbageField field in m_garbageFields)
			{
				result += Definition(field.GarbageField, field.GarbageField.GarbageFieldKey);
				if (result.IsSuccess && ((GarbageField)field.GarbageField).ServiceOptions.ServiceOptionsKey != ServiceOptions.ServiceOptionsKey)
					result += new Result(this, -1L, ResultSeverity.Error, "Garbage field " + field.GarbageField.Title + " is not one of the service's option.");
				if (result.HasFailed)
					return result;
				int total = 0;
				foreach (AddressGarbageItem item in field.AddressGarbageItems)
				{
					GarbageItem definition = (GarbageItem)item.GarbageItem;
					result += Definition(definition, definition.GarbageItemKey);
					if (result.IsSuccess && definition.GarbageField.GarbageFieldKey != field.GarbageField.GarbageFieldKey)
						result += new Result(this, -1L, ResultSeverity.Error, "Garbage item " + definition.GarbageItemKey + " is not one of garbage field " + field.GarbageField.Title + ".");
					if (result.IsSuccess)
						result += InRange(item.QuantityAtAddress, definition.MinimumQuantity, definition.MaximumQuantity, definition.Capacity + " " + definition.CapacityUOM);
					if (result.HasFailed)
						return result;
					item.AddressService = this;
					result += Save(item);
					items.Add(definition.GarbageItemKey);
					total += item.QuantityAtAddress;
				}
				if (field.AddressGarbageItems.Count > 0)
					field.QuantityAtAddress = total;
				field.AddressService = this;
				result += Save(field);
				if (result.HasFailed)
					return result;
				fields.Add(field.GarbageField.GarbageFieldKey);
			}
			return result + ComponentQuery.DeleteOthers("AddressGarbageItem", "AddressService", AddressServiceKey, "GarbageItem", items)
				+ ComponentQuery.DeleteOthers("AddressGarbageField", "AddressService", AddressServiceKey, "GarbageField", fields);
		}

		private Result SaveQuantityFields()
		{
			Result result = Result.Success;
			List<object> fields = new List<object>();
			List<object> items = new List<object>();
			foreach (AddressQuantityField field in m_quantityFields)
			{
				result += Definition(field.QuantityField, field.QuantityField.QuantityFieldKey);
				if (result.IsSuccess && ((QuantityField)field.QuantityField).ServiceOptions.ServiceOptionsKey != ServiceOptions.ServiceOptionsKey)
					result += new Result(this, -1L, ResultSeverity.Error, "Quantity field " + field.QuantityField.Title + " is not one of the service's option.");
				if (result.HasFailed)
					return result;
				int total = 0;
				foreach (AddressQuantityItem item in field.AddressQuantityItems)
				{
					QuantityItem definition = (QuantityItem)item.QuantityItem;
					result += Definition(definition, definition.QuantityItemKey);
					if (result.IsSuccess && definition.QuantityField.QuantityFieldKey != field.QuantityField.QuantityFieldKey)
						result += new Result(this, -1L, ResultSeverity.Error, "Quantity item " + definition.Title + " is not one of quantity field " + field.QuantityField.Title + ".");
					if (result.IsSuccess)
						result += InRange(item.QuantityAtAddress, definition.MinumumQuantity, definition.MaximumQuantity, definition.Title);
					if (result.HasFailed)
						return result;
					item.AddressService = this;
					result += Save(item);
					items.Add(definition.QuantityItemKey);
					total += item.QuantityAtAddress;
				}
				if (field.AddressQuantityItems.Count > 0)
					field.QuantityAtAddress = total;
				field.AddressService = this;
				result += Save(field);
				if (result.HasFailed)
					return result;
				fields.Add(field.QuantityField.QuantityFieldKey);
			}
			return result + ComponentQuery.DeleteOthers("AddressQuantityItem", "AddressService", AddressServiceKey, "QuantityItem", items)
				+ ComponentQuery.DeleteOthers("AddressQuantityField", "AddressService", AddressServiceKey, "QuantityField", fields);
		}

		/// <summary>Adds the service to the active or initiated accounts at the address that have no running account service of it.</summary>
		private Result AddToAccounts()
		{
			AccountCollection accounts = new AccountCollection();
			accounts.Address = Address.AddressKey;
			Result result = accounts.LoadActiveOrInitiatedAccounts();
			foreach (Account account in accounts)
			{
				object running;
				result += ComponentQuery.Scalar("SELECT COUNT(*) FROM AccountService WHERE Account = @p0 AND AddressService = @p1 AND Status IN (@p2, @p3)",
					new object[] { account.AccountKey, AddressServiceKey, AccountStatus.Initiated, AccountStatus.EffectiveManual }, out running);
				if (result.HasFailed)
					break;
				if (running.CastToInt() > 0)
					continue;
				AccountService service = new AccountService();
				service.Account = account;
				service.AddressService = this;
				service.Status = account.Status;
				service.StartDate = ServerApplication.GetDateNow();
				result += service.Add();
				if (result.HasFailed)
					break;
			}
			return result;
		}

		/// <summary>Loads a garbage or quantity definition the screens only gave the key of; an unknown key fails.</summary>
		private Result Definition(IComponent definition, int key)
		{
			if (definition.IsLoaded && key > 1)
				return Result.Success;
			Result result = key > 1 ? definition.LoadByKey() : Result.NoDataFound;
			return result.IsNoDataFound ? new Result(this, -1L, ResultSeverity.Error, "No " + definition.GetType().Name + " " + key + ".") : result;
		}

		private Result InRange(int quantity, int minimum, int maximum, string item)
		{
			if (quantity >= minimum && (maximum == 0 || quantity <= maximum))
				return Result.Success;
			return new Result(this, -1L, ResultSeverity.Error, "The quantity of " + item + " must be " + minimum + (maximum == 0 ? " or more." : " to " + maximum + "."));
		}

		/// <summary>Updates a row keyed by the service and its definition, or inserts it when there is none.</summary>
		private static Result Save(IComponent row)
		{
			Result result = row.Update();
			return result.IsNoDataFound ? row.Add() : result;
		}
	}

	/// <summary>Services by address (and option): the active ones, oldest first, each with its positions and fields.</summary>
	[Serializable]
	public class AddressServiceCollection : ComponentCollection<IAddressService>, IAddressServiceCollection
	{
		public AddressServiceCollection() : base("Welririx.Billing.AddressService") { }

		public int Address { get; set; }
		public int ServiceOptions { get; set; }

		/// <summary>The active (not removed) services of the address.</summary>
		public Result LoadAddressServices()
		{
			return Select("Address = @p0", Address);
		}

		/// <summary>The active services of the address and option (of any option when ServiceOptions is 1 or less).</summary>
		public Result GetActiveAddressServices()
		{
			return ServiceOptions > 1 ? Select("Address = @p0 AND ServiceOptions = @p1", Address, ServiceOptions) : LoadAddressServices();
		}

		private Result Select(string where, params object[] args)
		{
			Result result = ComponentQuery.Fill(this, "Welririx.Billing.AddressService",
				"SELECT * FROM AddressService WHERE " + where + " AND RemovedDateTime IS NULL AND AddressServiceKey > 1 ORDER BY AddressServiceKey", args);
			foreach (AddressService service in this)
				result += service.LoadChildren();
			return result;
		}
	}

	[Serializable]
	public class AddressServicePosition : Component, IAddressServicePosition
	{
		public AddressServicePosition()
		{
			AddressServicePositionKey = 1;
			AddressService = new AddressService();
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			AssetType = (ServiceDefinitionAssetType)1;
			ConsumptionPercentage = 100;
		}

		public int AddressServicePositionKey { get; set; }
		public IAddressService AddressService { get; internal set; }
		public IAddress Address { get; private set; }
		public int Position { get; set; }
		public ServiceDefinitionAssetType AssetType { get; set; }
		public double ConsumptionPercentage { get; set; }
		public bool IsSubtractive { get; set; }
		public MeterRegister MeterRegisterToUse { get; set; }

		/// <summary>Takes the other position's values, its service and key included, and a copy of its address.</summary>
		public Result CopyFrom(IAddressServicePosition source)
		{
			AddressServicePosition from = (AddressServicePosition)source;
			CopyValues(from);
			IAddress address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			Result result = address.CopyFrom(from.Address);
			Address = address;
			return result;
		}
	}
}
