using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Resources;

namespace Welririx.Property
{
	/// <summary>A contact of an address, in a capacity (owner, occupant …) over dates.</summary>
	[Serializable]
	public class AddressContactLink : Component, IAddressContactLink
	{
		public AddressContactLink()
		{
			AddressContactLinkKey = 1;
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			Contact = new Contact();
			ContactCapacity = new CodeValue("ContactCapacity");
		}

		public int AddressContactLinkKey { get; set; }
		public IAddress Address { get; set; }
		public Contact Contact { get; set; }
		public CodeValue ContactCapacity { get; private set; }
		public bool IsOwner { get; set; }
		public DateTime OwnerFromDate { get; set; }
		public DateTime OwnerToDate { get; set; }
		public bool IsOccupant { get; set; }
		public DateTime OccupantFromDate { get; set; }
		public DateTime OccupantToDate { get; set; }
	}

	/// <summary>A parcel an address stands on; the pair is the key.</summary>
	[Serializable]
	public class AddressParcelLink : Component, IAddressParcelLink, ILinkComponentBase
	{
		public AddressParcelLink()
		{
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
			Parcel = new Parcel();
		}

		protected override string[] KeyColumns { get { return new string[] { "Address", "Parcel" }; } }

		public IAddress Address { get; set; }
		public IParcel Parcel { get; set; }
	}

	/// <summary>A parcel of land, found by its ParcelID.</summary>
	[Serializable]
	public class Parcel : Component, IParcel
	{
		public Parcel()
		{
			ParcelKey = 1;
			ParcelID = ParcelName = "";
		}

		public int ParcelKey { get; set; }
		public string ParcelID { get; set; }
		public string ParcelName { get; set; }

		/// <summary>Loads the parcel with this ParcelID; "no data found" when there is none (the null record has none).</summary>
		public override Result LoadByID() { return LoadWhere("ParcelID = @p0 AND ParcelKey > 1", ParcelID); }

		/// <summary>A parcel is found by its ParcelID.</summary>
		public override Result Load() { return LoadByID(); }
	}

	/// <summary>A lien filed against an address.</summary>
	[Serializable]
	public class AddressLien : Component, IAddressLien
	{
		public AddressLien()
		{
			LienKey = 1;
			FilingNumber = FiledLocation = Grantee = Grantor = HoldNumber = ServiceAuthorizedBy = Comments = "";
			FilingStatus = new CodeValue("FilingStatus");
			FilingType = new CodeValue("FilingType");
			Resolution = new CodeValue("Resolution");
			FiledBy = new Employee();
			ResolvedBy = new Employee();
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
		}

		protected override string[] KeyColumns { get { return new string[] { "LienKey" }; } }

		public int LienKey { get; set; }
		public IAddress Address { get; set; }
		public string FilingNumber { get; set; }
		public CodeValue FilingStatus { get; private set; }
		public CodeValue FilingType { get; private set; }
		public string FiledLocation { get; set; }
		public Employee FiledBy { get; private set; }
		public DateTime FiledDateTime { get; set; }
		public decimal Amount { get; set; }
		public string Grantee { get; set; }
		public string Grantor { get; set; }
		public CodeValue Resolution { get; private set; }
		public Employee ResolvedBy { get; private set; }
		public DateTime ResolvedDateTime { get; set; }
		public DateTime UpdatedDateTime { get; set; }
		public string HoldNumber { get; set; }
		public string ServiceAuthorizedBy { get; set; }
		public string Comments { get; set; }

		/// <summary>Saves the lien, stamping UpdatedDateTime.</summary>
		public override Result Update()
		{
			UpdatedDateTime = ServerApplication.GetDateNow();
			return base.Update();
		}

		/// <summary>Saves the resolution; the Billing side (delinquency history) is not part of this module.</summary>
		public Result ResolveLienOutOfBilling() { return Update(); }
	}
}
