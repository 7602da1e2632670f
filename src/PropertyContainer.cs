/*
 * Stores values by name and raises PropertyChanged only when Set changes a value as object.Equals
 * judges it; a name never set counts as null, so setting it to null first raises nothing and
 * stores nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MelteRel.Core
{
	/// <summary>
	/// Named values. A value read back from file is a string until Get converts it.
	/// </summary>
	public class PropertyContainer
	{
		private Dictionary<string, object> mValues = new Dictionary<string, object>();

		public event PropertyChangeEventHandler PropertyChanged;

		internal Dictionary<string, object> Values
		{
			get
			{
				return mValues;
			}
		}

		public void Set(string name, object value)
		{
			object oldValue = null;
			mValues.TryGetValue(name, out oldValue);
			if (object.Equals(oldValue, value))
				return;

			mValues[name] = value;
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangeEventArgs(name, oldValue, value));
		}

		public T Get<T>(string name, T defaultValue)
		{
			object value;
			if (!mValues.TryGetValue(name, out value))
				return defaultValue;
			if (value is T)
				return (T)value;
			// A stored "1.5" read with T double converts under the invariant culture to 1.5; text
			// that cannot convert throws.
			return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
		}
	}
}
