using System;

namespace MelteRel.Core
{
	public static class ReflectionHelper
	{
		/// <summary>
		/// Uses the public parameterless constructor, and throws when the type has none.
		/// </summary>
		public static object CreateInstance(Type type)
		{
			return Activator.CreateInstance(type);
		}
	}
}
