// A stand-in for Windows Management Instrumentation that answers from Linux's /proc and /sys.
using System.Collections.Generic;

namespace System.Management
{
	public class ManagementBaseObject
	{
		private Dictionary<string, PropertyData> mProperties = new Dictionary<string, PropertyData>();

		internal ManagementBaseObject(Dictionary<string, object> values)
		{
			foreach (KeyValuePair<string, object> pair in values)
			{
				mProperties.Add(pair.Key, new PropertyData(pair.Value));
			}
		}

		/// <summary>
		/// Holds the selected properties only: another name throws KeyNotFoundException.
		/// </summary>
		public Dictionary<string, PropertyData> Properties
		{
			get
			{
				return mProperties;
			}
		}

		public object this[string propertyName]
		{
			get
			{
				return GetPropertyValue(propertyName);
			}
		}

		public object GetPropertyValue(string propertyName)
		{
			return mProperties[propertyName].Value;
		}
	}
}
