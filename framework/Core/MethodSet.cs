using System.Reflection;

namespace Welririx.Core
{
	/// <summary>Reflection helpers.</summary>
	public static class MethodSet
	{
		/// <summary>The value of a public property of the object, or null when it has none.</summary>
		public static object GetObjectProperty(object target, string propertyName)
		{
			PropertyInfo property = target == null ? null : target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
			return property == null ? null : property.GetValue(target, null);
		}
	}
}
