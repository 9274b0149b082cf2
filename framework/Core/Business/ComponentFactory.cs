using System;
using System.Configuration;

namespace Welririx.Core.Business
{
	/// <summary>
	/// Creates business objects by moniker, the full name of their class. The moniker
	/// Welririx.Property.Address gives the address class of the configured locale (the appSetting
	/// AddressLocale: US, CA, AU, NZ, GB or JP; US when unset; the environment variable
	/// ADDRESS_LOCALE, when set, stands before it). Unknown monikers give null.
	/// </summary>
	public static class ComponentFactory
	{
		public const string AddressMoniker = "Welririx.Property.Address";

		private static string s_addressLocale;

		/// <summary>The address locale; set it to override the appSetting.</summary>
		public static string AddressLocale
		{
			get { return s_addressLocale ?? Environment.GetEnvironmentVariable("ADDRESS_LOCALE") ?? ConfigurationManager.AppSettings["AddressLocale"] ?? "US"; }
			set { s_addressLocale = value; }
		}

		public static IComponent Create(string moniker)
		{
			if (moniker == AddressMoniker)
				moniker = "Welririx.Property." + AddressLocale.ToUpperInvariant() + "Address";
			Type type = string.IsNullOrEmpty(moniker) ? null : typeof(ComponentFactory).Assembly.GetType(moniker);
			if (type == null || type.IsAbstract || !typeof(IComponent).IsAssignableFrom(type))
				return null;
			return (IComponent)Activator.CreateInstance(type);
		}

		public static T Create<T>() where T : class { return Create(typeof(T)) as T; }

		/// <summary>The component of an interface: IAddressContactLink gives AddressContactLink, in the same namespace.</summary>
		public static IComponent Create(Type type)
		{
			string name = type.IsInterface && type.Name.StartsWith("I") ? type.Namespace + "." + type.Name.Substring(1) : type.FullName;
			return Create(name);
		}
	}
}
