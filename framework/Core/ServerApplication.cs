/*
 * Creates business components through ComponentFactory by moniker or type, and gives callers the
 * current local time and an integer conversion of a value.
 */
using System;
using Welririx.Core.Business;
using Welririx.Core.Security;

namespace Welririx.Core
{
	/// <summary>The application's services: here the data-related ones.</summary>
	public static partial class ServerApplication
	{
		public static IComponent NewComponent(string moniker) { return ComponentFactory.Create(moniker); }

		/// <summary>
		/// The user is not used: this creates the component exactly as the one-argument overload
		/// does.
		/// </summary>
		public static IComponent NewComponent(string moniker, SystemUser user) { return ComponentFactory.Create(moniker); }

		public static T NewComponent<T>() where T : class { return ComponentFactory.Create<T>(); }

		public static DateTime GetDateNow() { return DateTime.Now; }

		public static int GetInt(object value) { return value.CastToInt(); }
	}
}
