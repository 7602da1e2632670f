/*
 * Creates ServiceElement entries for the services config section and keys each by its EntityType,
 * not its TypeName.
 */
using System.Configuration;

namespace MelteRel.Core
{
	public sealed class ServiceElementCollection : ConfigurationElementCollection
	{
		protected override ConfigurationElement CreateNewElement()
		{
			return new ServiceElement();
		}

		protected override object GetElementKey(ConfigurationElement element)
		{
			return ((ServiceElement)element).EntityType;
		}
	}
}
