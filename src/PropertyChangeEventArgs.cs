/*
 * Carries one property change, its name with the values before and after, as PropertyContainer.Set
 * raises it; all three are fixed at construction and read-only.
 */
using System;

namespace MelteRel.Core
{
	public class PropertyChangeEventArgs : EventArgs
	{
		private string mName;
		private object mOldValue;
		private object mNewValue;

		public PropertyChangeEventArgs(string name, object oldValue, object newValue)
		{
			mName = name;
			mOldValue = oldValue;
			mNewValue = newValue;
		}

		public string Name
		{
			get
			{
				return mName;
			}
		}

		public object OldValue
		{
			get
			{
				return mOldValue;
			}
		}

		public object NewValue
		{
			get
			{
				return mNewValue;
			}
		}
	}
}
