using System;
using System.Collections.Generic;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;
using Welririx.Property;

namespace Welririx.Billing
{
	/// <summary>A billing account at an address, held by its owner or its tenant (the Billing module's data, in its minimal form).</summary>
	public interface IAccount : IComponent
	{
		int AccountKey { get; set; }
		string AccountID { get; set; }
		IAddress Address { get; }
		/// <summary>OWNER or TENANT.</summary>
		string Role { get; set; }
		AccountStatus Status { get; set; }
	}

	/// <summary>The accounts of an address (Address).</summary>
	public interface IAccountCollection : IEnumerable<IAccount>, IComponent
	{
		int Address { set; }
		int Count { get; }
		int GetTotalCount();
		Result LoadActiveOrInitiatedAccounts();
		Result LoadAccountOnAddress(int addressKey, AccountStatus status, string role);
	}

	/// <summary>An address service billed on an account, from its start to its stop.</summary>
	public interface IAccountService : IComponent
	{
		int AccountServiceKey { get; set; }
		IAccount Account { get; }
		IAddressService AddressService { get; }
		AccountStatus Status { get; set; }
		DateTime StartDate { get; set; }
		DateTime StopDate { get; set; }
	}

	/// <summary>The account services of an address service.</summary>
	public interface IAccountServiceCollection : IEnumerable<IAccountService>, IComponent
	{
		int Count { get; }
		Result LoadActiveOrInitiatedAccountServices(int addressServiceKey);
		Result LoadAccountServices(int addressServiceKey);
		Result StopAccountServices(int addressServiceKey);
	}

	/// <summary>The account settings of an address; an address without them takes no services.</summary>
	public interface IAddressAccountFields : IComponent
	{
		int AddressAccountFieldsKey { get; set; }
		IAddress Address { get; }
		CodeValue BillingCycle { get; }
		CodeValue Area { get; }
		CodeValue AccountClass { get; }
		CodeValue AccountGroup { get; }
		CodeValue AccountSubgroup { get; }
		int MaxActiveOwners { get; set; }
		int MaxActiveTenants { get; set; }
	}

	public interface IAddressAccountFieldsCollection : IEnumerable<IAddressAccountFields>, IComponent
	{
		int Address { set; }
		int Count { get; }
		Result Load();
	}

	/// <summary>A delinquency recorded against an address lien.</summary>
	public interface IDelinquencyHistory : IComponent
	{
		int DelinquencyHistoryKey { get; set; }
		IAddressLien AddressLien { get; }
		decimal Amount { get; set; }
		DateTime DelinquentDate { get; set; }
	}

	public interface IDelinquencyHistoryCollection : IEnumerable<IDelinquencyHistory>, IComponent
	{
		int Count { get; }
		/// <summary>The rows the conditions select; "no data found" when there are none.</summary>
		Result Load(DBOperativeCollection where);
	}

	/// <summary>A billing line item of an address lien and whether it is still pending.</summary>
	public interface ILineItemPendingStates : IComponent
	{
		int LineItemPendingStatesKey { get; set; }
		IAddressLien AddressLien { get; }
		string LineItem { get; set; }
		decimal Amount { get; set; }
		bool IsPending { get; set; }
	}

	public interface ILineItemPendingStatesCollection : IEnumerable<ILineItemPendingStates>, IComponent
	{
		int Count { get; }
		/// <summary>The line items of the lien (only the pending ones when pendingOnly), also as the pager's first table.</summary>
		Result GetPendingLineItemsForAddressLien(int lienKey, bool pendingOnly, ref DataSetPager pager);
	}
}
