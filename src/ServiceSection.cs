using System.Configuration;

namespace MelteRel.Core
{
	/// <summary>
	/// The "services" section of the app's config: an add element maps a service type (TypeName) to
	/// the entity type that ServiceManager creates for it (EntityType).
	/// </summary>
	public sealed class ServiceSection : ConfigurationSection
	{
		[ConfigurationProperty("", IsDefaultCollection = true)]
		public ServiceElementCollection Services
		{
			get
			{
				return (ServiceElementCollection)base[""];
			}
		}
	}
}
