/*
 * Describes one configured service as two required attributes: EntityType, the element's key, and
 * TypeName, which the Type property returns.
 */
using System;
using System.Configuration;

namespace MelteRel.Core
{
	public sealed class ServiceElement : ConfigurationElement
	{
		public ServiceElement()
		{
		}

		[ConfigurationProperty("EntityType", IsKey = true, IsRequired = true)]
		public string EntityType
		{
			get
			{
				return (string)base["EntityType"];
			}
		}

		[ConfigurationProperty("TypeName", IsRequired = true)]
		public string Type
		{
			get
			{
				return (string)base["TypeName"];
			}
		}
	}
}
