using System.Collections.ObjectModel;

namespace MelteRel.Core
{
	/// <summary>
	/// The dynamic properties of a host, in the order they were added.
	/// </summary>
	public class DynamicPropertyContainer : Collection<IDynamicProperty>
	{
		/// <summary>
		/// The first property with the given name, or null when there is none.
		/// </summary>
		public IDynamicProperty this[string name]
		{
			get
			{
				foreach (IDynamicProperty property in this)
				{
					if (property.Name == name)
						return property;
				}
				return null;
			}
		}
	}
}
