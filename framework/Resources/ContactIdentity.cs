using System;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Resources
{
	/// <summary>A person's identity; with a contractor id it is a licensed professional.</summary>
	public interface IContactIdentity : IComponent
	{
		int IdentityKey { get; set; }
		string ContractorId { get; set; }
		string LastName { get; set; }
		string FirstName { get; set; }
		Result LoadByContractorId();
	}

	[Serializable]
	public class ContactIdentity : Component, IContactIdentity
	{
		public ContactIdentity()
		{
			IdentityKey = 1;
			ContractorId = "";
			LastName = "";
			FirstName = "";
		}

		protected override string[] KeyColumns { get { return new string[] { "IdentityKey" }; } }

		public int IdentityKey { get; set; }
		public string ContractorId { get; set; }
		public string LastName { get; set; }
		public string FirstName { get; set; }

		/// <summary>Loads the identity with this contractor id; "no data found" when there is none.</summary>
		public Result LoadByContractorId() { return LoadWhere("ContractorId = @p0", ContractorId); }
	}

	/// <summary>A contact: the identity it stands for.</summary>
	[Serializable]
	public class Contact : Component
	{
		public Contact()
		{
			ContactKey = 1;
			Identity = new ContactIdentity();
		}

		public int ContactKey { get; set; }
		public IContactIdentity Identity { get; set; }
	}

	/// <summary>An employee, by id; a blank id (" ") is none.</summary>
	[Serializable]
	public class Employee : CodeValue
	{
		public Employee() : base("Employee") { }

		protected override string[] KeyColumns { get { return new string[] { "EmployeeID" }; } }

		public string EmployeeID
		{
			get { return Code; }
			set { Code = value; }
		}
	}
}
