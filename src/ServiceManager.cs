/*
 * Keeps one shared registry that maps service types to instances. The constructor registers two
 * built-in services and records type mappings from the "services" configuration section.
 * GetService returns a registered instance, or for a mapped type creates the implementing type on
 * first request and registers it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace MelteRel.Core
{
	public class ServiceManager
	{
		private Dictionary<Type, object> mServices = new Dictionary<Type, object>(100);

		//Service type-> entity type
		private Dictionary<Type, Type> mCacheTypes = new Dictionary<Type, Type>(100);
		/// <summary>
		/// Created instances are keyed by implementing type, so two service types mapped to the
		/// same type share one instance.
		/// </summary>
		private Dictionary<Type, object> mEntities = new Dictionary<Type, object>(100);

		private static ServiceManager mServicesCon = null;

		private ServiceManager()
		{
			IResourceNameParaseService resService = new ResourceNameParaseService();
			this.AddService(typeof(IResourceNameParaseService), resService);

			IPropertyContainerService propertyService = new PropertyContainerSerevice();
			this.AddService(typeof(IPropertyContainerService), propertyService);

			// Services mapped in the app's config are created on their first GetService.
			ServiceSection section = ConfigurationManager.GetSection("services") as ServiceSection;
			if (section != null)
			{
				foreach (ServiceElement element in section.Services)
				{
					// Type.GetType with true throws when a configured name can't be resolved, so
					// the first use of Services fails.
					this.AddCacheType(Type.GetType(element.Type, true), Type.GetType(element.EntityType, true));
				}
			}
		}

		public static ServiceManager Services
		{
			get
			{
				if (mServicesCon == null)
					mServicesCon = new ServiceManager();
				return mServicesCon;
			}
		}

		public void AddService(Type type, object service)
		{
			if (mServices.ContainsKey(type))
				mServices[type] = service;
			else
				mServices.Add(type, service);
		}

		/// <summary>
		/// The key is the compile-time type T, so a variable declared as a concrete class is
		/// registered under that class, not its interface.
		/// </summary>
		public void AddService<T>(T service)
		{
			if (mServices.ContainsKey(typeof(T)))
				mServices[typeof(T)] = service;
			else
				mServices.Add(typeof(T), service);
		}

		public void RemoveService(Type type)
		{
			if (mServices.ContainsKey(type))
				mServices.Remove(type);
		}

		public T GetService<T>(Type type)
		{
			return (T)this.GetService(type);
		}

		public T GetService<T>()
		{
			return this.GetService<T>(typeof(T));
		}

		public object GetService(Type serviceType)
		{
			object entity = null;
			if (mServices.ContainsKey(serviceType))
			{
				entity = mServices[serviceType];
			}
			else if (mCacheTypes.ContainsKey(serviceType))
			{
				if (mEntities.ContainsKey(mCacheTypes[serviceType]))
				{
					entity = mEntities[mCacheTypes[serviceType]];
				}
				else
				{
					try
					{
						entity = ReflectionHelper.CreateInstance(mCacheTypes[serviceType]);
						mEntities[mCacheTypes[serviceType]] = entity;
					}
					catch (Exception ex)
					{
						// A failed creation is logged and null is returned; nothing is cached, so
						// the next call tries again.
						LoggingHelper.WriteLine(ex);
					}
				}

				if (entity != null)
				{
					mServices[serviceType] = entity;
				}


			}

			return entity;
		}

		public void Clear()
		{
			// Only registered instances are dropped; a mapped type asked for again gets its
			// earlier instance back from mEntities, while the built-in services are gone.
			this.mServices.Clear();
		}

		internal void AddCacheType(Type serviceType, Type entityType)
		{
			mCacheTypes[serviceType] = entityType;
		}
	}
}
