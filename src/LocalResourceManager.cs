/*
 * Finds the ResourceManager for a component type's embedded .resources table, named after the
 * namespace and name of the outermost public enclosing type. Results are cached in a static
 * dictionary shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;

namespace MelteRel.Core
{
	public class LocalResourceManager
	{
		private static Dictionary<string, ResourceManager> mResources = new Dictionary<string, ResourceManager>();
		public LocalResourceManager()
		{
		}

		private ResourceManager GetResourceManager(string tableName, Assembly assembly)
		{
			ResourceManager resourceManager = null;

			if (mResources.ContainsKey(tableName))
			{
				resourceManager = mResources[tableName];
			}
			else
			{
				string resourceName = string.Format("{0}.resources", tableName);

				// A table missing from the assembly yields null and isn't cached, so later calls
				// check the assembly again.
				if (assembly != null && assembly.GetManifestResourceInfo(resourceName) != null)
				{
					resourceManager = new ResourceManager(tableName, assembly);
					mResources.Add(tableName, resourceManager);
				}
			}
			return resourceManager;
		}

		public ResourceManager GetResourceManager(Type componentType)
		{
			ResourceManager resourceManager = null;

			if (componentType != null)
			{
				componentType = GetNestedReflectedType(componentType);
				string tableName = string.Format("{0}.{1}", componentType.Namespace, componentType.Name);
				resourceManager = GetResourceManager(tableName, componentType.Assembly);
			}
			return resourceManager;
		}
		public Type GetNestedReflectedType(Type componentType)
		{
			// Walks up while the type is public and nested, so a public Outer.Inner resolves to
			// Outer; a private nested type stops the walk.
			if (componentType.IsNestedPublic && componentType.ReflectedType != null)
				return GetNestedReflectedType(componentType.ReflectedType);
			return componentType;
		}
	}
}
