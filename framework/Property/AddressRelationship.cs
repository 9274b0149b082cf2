using System;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Property
{
	/// <summary>A link from a source address to a destination address; the database numbers them from 1000.</summary>
	[Serializable]
	public class AddressRelationship : Component, IAddressRelationship
	{
		public AddressRelationship()
		{
			AddressRelationshipKey = 1;
			Source = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			Destination = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			SourceRelationship = new AddressRelationshipType();
			DestinationRelationship = new AddressRelationshipType();
			Comments = "";
		}

		public int AddressRelationshipKey { get; set; }
		public IAddress Source { get; set; }
		public IAddress Destination { get; set; }
		public IAddressRelationshipType SourceRelationship { get; set; }
		public IAddressRelationshipType DestinationRelationship { get; set; }
		public DateTime EffectiveDate { get; set; }
		public DateTime ExpireDate { get; set; }
		public string Comments { get; set; }
	}

	/// <summary>The role of one end of a relationship (code table AddressRelationshipType).</summary>
	[Serializable]
	public class AddressRelationshipType : CodeValue, IAddressRelationshipType
	{
		public AddressRelationshipType() : base("AddressRelationshipType") { }
	}

	/// <summary>Relationships: of an address (by its Source or Destination column), or a free-standing list.</summary>
	[Serializable]
	public class AddressRelationshipCollection : ComponentCollection<IAddressRelationship>, IAddressRelationshipCollection
	{
		public AddressRelationshipCollection() : base("Welririx.Property.AddressRelationship") { }

		public AddressRelationshipCollection(Component address, string addressColumn)
			: base(address, "Welririx.Property.AddressRelationship", addressColumn) { }

		/// <summary>Set by the viewer before it reloads or saves; it changes nothing here.</summary>
		public bool UseParentLineage { get; set; }
	}

	/// <summary>A list of addresses.</summary>
	[Serializable]
	public class AddressCollection : ComponentCollection<IAddress>, IAddressCollection
	{
		public AddressCollection() : base(ComponentFactory.AddressMoniker) { }
	}
}
