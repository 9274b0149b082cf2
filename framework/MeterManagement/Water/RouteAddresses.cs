using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Property;

namespace Welririx.MeterManagement.Water
{
	/// <summary>A meter reading route.</summary>
	[Serializable]
	public class Route : Component
	{
		public Route()
		{
			RouteKey = 1;
			RouteId = Description = "";
		}

		public int RouteKey { get; set; }
		public string RouteId { get; set; }
		public string Description { get; set; }
	}

	/// <summary>Where a meter position of an address is read: its route and its sequence on the route.</summary>
	public interface IRouteAddresses : IComponent
	{
		Route Route { get; }
		int SequenceNumber { get; set; }
		/// <summary>Loads the route stop of the address and position; "no data found" when it is on no route.</summary>
		Result GetRouteAddressInformation(int addressKey, int position);
	}

	[Serializable]
	public class RouteAddresses : Component, IRouteAddresses
	{
		public RouteAddresses()
		{
			RouteAddressesKey = 1;
			Route = new Route();
			Address = (IAddress)ComponentFactory.Create(ComponentFactory.AddressMoniker);
		}

		public int RouteAddressesKey { get; set; }
		public Route Route { get; private set; }
		public IAddress Address { get; private set; }
		public int Position { get; set; }
		public int SequenceNumber { get; set; }

		public Result GetRouteAddressInformation(int addressKey, int position)
		{
			Result result = LoadWhere("Address = @p0 AND Position = @p1 AND RouteAddressesKey > 1", addressKey, position);
			if (result.IsNoDataFound)
				Clear();
			return result;
		}
	}
}
