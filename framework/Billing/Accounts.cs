/*
 * Maps the billing records of an address: accounts, account services, per-address account fields,
 * delinquency history and pending line items of a lien. Each collection fills itself through
 * ComponentQuery with parameterized SQL that skips rows keyed 1 or less. Several collections read
 * an Address property that must be set before loading. LoadAccountOnAddress sets that property
 * itself. StopAccountServices loads the running services, closes them and marks their address
 * service removed, in one transaction.
 */
using System;
using System.Data;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Property;

namespace Welririx.Billing
{
	[Serializable]
	public class Account : Component, IAccount
	{
		public Account()
		{
			AccountKey = 1;
			AccountID = Role = "";
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
		}

		public int AccountKey { get; set; }
		public string AccountID { get; set; }
		public IAddress Address { get; private set; }
		public string Role { get; set; }
		public AccountStatus Status { get; set; }
	}

	[Serializable]
	public class AccountCollection : ComponentCollection<IAccount>, IAccountCollection
	{
		public AccountCollection() : base("Welririx.Billing.Account") { }

		public int Address { get; set; }

		/// <summary>
		/// This is the number of accounts now loaded in the collection, not a count taken from the
		/// database.
		/// </summary>
		public int GetTotalCount() { return Count; }

		/// <summary>The accounts of the address that are initiated or in effect.</summary>
		public Result LoadActiveOrInitiatedAccounts()
		{
			// The Address property must be set first. Only accounts whose status is Initiated or
			// EffectiveManual are returned.
			return ComponentQuery.Fill(this, "Welririx.Billing.Account",
				"SELECT * FROM Account WHERE Address = @p0 AND Status IN (@p1, @p2) AND AccountKey > 1 ORDER BY AccountKey",
				Address, AccountStatus.Initiated, AccountStatus.EffectiveManual);
		}

		/// <summary>The accounts of the address in the status, held in the role (OWNER or TENANT, whatever the case).</summary>
		public Result LoadAccountOnAddress(int addressKey, AccountStatus status, string role)
		{
			// Address is stored before the query, so a later LoadActiveOrInitiatedAccounts works
			// on the same address. A null role becomes empty, and the role is trimmed; with
			// COLLATE NOCASE, " tenant " matches TENANT.
			Address = addressKey;
			return ComponentQuery.Fill(this, "Welririx.Billing.Account",
				"SELECT * FROM Account WHERE Address = @p0 AND Status = @p1 AND Role = @p2 COLLATE NOCASE AND AccountKey > 1 ORDER BY AccountKey",
				addressKey, status, (role ?? "").Trim());
		}
	}

	[Serializable]
	public class AccountService : Component, IAccountService
	{
		public AccountService()
		{
			AccountServiceKey = 1;
			Account = new Account();
			AddressService = new AddressService();
		}

		public int AccountServiceKey { get; set; }
		public IAccount Account { get; internal set; }
		public IAddressService AddressService { get; internal set; }
		public AccountStatus Status { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime StopDate { get; set; }
	}

	[Serializable]
	public class AccountServiceCollection : ComponentCollection<IAccountService>, IAccountServiceCollection
	{
		public AccountServiceCollection() : base("Welririx.Billing.AccountService") { }

		/// <summary>The account services of the address service that are initiated or in effect.</summary>
		public Result LoadActiveOrInitiatedAccountServices(int addressServiceKey)
		{
			// Select puts addressServiceKey in @p0, so the two statuses become @p1 and @p2.
			return Select("AND Status IN (@p1, @p2)", addressServiceKey, AccountStatus.Initiated, AccountStatus.EffectiveManual);
		}

		/// <summary>Every account service of the address service, stopped ones included.</summary>
		public Result LoadAccountServices(int addressServiceKey)
		{
			return Select("", addressServiceKey);
		}

		/// <summary>
		/// Stops the running (initiated or in effect) account services of the address service and
		/// takes the address service off its address (RemovedDateTime), in one transaction; the
		/// collection then holds the services stopped.
		/// </summary>
		public Result StopAccountServices(int addressServiceKey)
		{
			Result result = LoadActiveOrInitiatedAccountServices(addressServiceKey);
			if (result.HasFailed)
				return result;
			// The time is taken once, so every stopped service and the address service removal
			// carry the same time.
			DateTime now = ServerApplication.GetDateNow();
			result = BeginTransaction();
			if (result.HasFailed)
				return result;
			// The loop changes the loaded objects in place, and the first failed Update ends it.
			// The objects keep the Closed status and stop date even when the transaction is rolled
			// back.
			foreach (IAccountService service in this)
			{
				service.Status = AccountStatus.Closed;
				service.StopDate = now;
				result += service.Update();
				if (result.HasFailed)
					break;
			}
			// The address service is updated only after every account service update succeeded.
			// RemovedDateTime IS NULL leaves an address service that was already removed with its
			// earlier time.
			if (result.IsSuccess)
				result += ComponentQuery.Execute("UPDATE AddressService SET RemovedDateTime = @p0 WHERE AddressServiceKey = @p1 AND RemovedDateTime IS NULL", now, addressServiceKey);
			return result.IsSuccess ? result + CommitTransaction() : result + RollBackTransaction();
		}

		private Result Select(string condition, params object[] args)
		{
			// The condition is inserted after the key filter and before ORDER BY, so it must start
			// with AND. An empty condition returns every account service of the address service.
			return ComponentQuery.Fill(this, "Welririx.Billing.AccountService",
				"SELECT * FROM AccountService WHERE AddressService = @p0 AND AccountServiceKey > 1 " + condition + " ORDER BY AccountServiceKey", args);
		}
	}

	[Serializable]
	public class AddressAccountFields : Component, IAddressAccountFields
	{
		public AddressAccountFields()
		{
			AddressAccountFieldsKey = 1;
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			BillingCycle = new CodeValue("BillingCycle");
			Area = new CodeValue("Area");
			AccountClass = new CodeValue("AccountClass");
			AccountGroup = new CodeValue("AccountGroup");
			AccountSubgroup = new CodeValue("AccountSubgroup");
		}

		public int AddressAccountFieldsKey { get; set; }
		public IAddress Address { get; private set; }
		public CodeValue BillingCycle { get; private set; }
		public CodeValue Area { get; private set; }
		public CodeValue AccountClass { get; private set; }
		public CodeValue AccountGroup { get; private set; }
		public CodeValue AccountSubgroup { get; private set; }
		public int MaxActiveOwners { get; set; }
		public int MaxActiveTenants { get; set; }
	}

	[Serializable]
	public class AddressAccountFieldsCollection : ComponentCollection<IAddressAccountFields>, IAddressAccountFieldsCollection, IReadOnlyComponent
	{
		public AddressAccountFieldsCollection() : base("Welririx.Billing.AddressAccountFields") { }

		public int Address { get; set; }

		public new Result Load()
		{
			// The Address property must be set before this is called.
			return ComponentQuery.Fill(this, "Welririx.Billing.AddressAccountFields",
				"SELECT * FROM AddressAccountFields WHERE Address = @p0 AND AddressAccountFieldsKey > 1 ORDER BY AddressAccountFieldsKey", Address);
		}
	}

	[Serializable]
	public class DelinquencyHistory : Component, IDelinquencyHistory
	{
		public DelinquencyHistory()
		{
			DelinquencyHistoryKey = 1;
			AddressLien = new AddressLien();
		}

		public int DelinquencyHistoryKey { get; set; }
		public IAddressLien AddressLien { get; private set; }
		public decimal Amount { get; set; }
		public DateTime DelinquentDate { get; set; }
	}

	[Serializable]
	public class DelinquencyHistoryCollection : ComponentCollection<IDelinquencyHistory>, IDelinquencyHistoryCollection
	{
		public DelinquencyHistoryCollection() : base("Welririx.Billing.DelinquencyHistory") { }

		public new Result Load(DBOperativeCollection where)
		{
			Result result = base.Load(where);
			// A successful load that found no rows is reported as NoDataFound, not as success with
			// zero items.
			return result.IsSuccess && Count == 0 ? Result.NoDataFound : result;
		}
	}

	[Serializable]
	public class LineItemPendingStates : Component, ILineItemPendingStates
	{
		public LineItemPendingStates()
		{
			LineItemPendingStatesKey = 1;
			AddressLien = new AddressLien();
			LineItem = "";
		}

		public int LineItemPendingStatesKey { get; set; }
		public IAddressLien AddressLien { get; private set; }
		public string LineItem { get; set; }
		public decimal Amount { get; set; }
		public bool IsPending { get; set; }
	}

	[Serializable]
	public class LineItemPendingStatesCollection : ComponentCollection<ILineItemPendingStates>, ILineItemPendingStatesCollection
	{
		public LineItemPendingStatesCollection() : base("Welririx.Billing.LineItemPendingStates") { }

		public Result GetPendingLineItemsForAddressLien(int lienKey, bool pendingOnly, ref DataSetPager pager)
		{
			// With pendingOnly, only rows whose IsPending column holds 'Y' are kept.
			string sql = "SELECT * FROM LineItemPendingStates WHERE AddressLien = @p0 AND LineItemPendingStatesKey > 1"
				+ (pendingOnly ? " AND IsPending = 'Y'" : "") + " ORDER BY LineItemPendingStatesKey";
			DataTable rows;
			Result result = ComponentQuery.Rows(sql, new object[] { lienKey }, out rows);
			if (result.HasFailed)
				return result;
			// The caller's pager is replaced by a new one that holds the rows as its single table.
			// If the first query fails, the pager is left as it was passed. The same SQL then runs
			// a second time to fill the collection, so the pager and the collection come from two
			// separate reads.
			pager = new DataSetPager();
			pager.Tables.Add((DataTablePager)rows);
			return ComponentQuery.Fill(this, "Welririx.Billing.LineItemPendingStates", sql, lienKey);
		}
	}
}
