// A stand-in for Windows Management Instrumentation that answers from Linux's /proc and /sys.
using System.Collections.Generic;

namespace System.Management
{
	public class ManagementObjectCollection : IDisposable
	{
		private List<ManagementObject> mObjects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			mObjects = objects;
		}

		public int Count
		{
			get
			{
				return mObjects.Count;
			}
		}

		public ManagementObjectEnumerator GetEnumerator()
		{
			return new ManagementObjectEnumerator(mObjects);
		}

		/// <summary>
		/// Does nothing here, whereas System.Management's Dispose releases the underlying WMI
		/// enumerator.
		/// </summary>
		public void Dispose()
		{
		}

		public class ManagementObjectEnumerator : IDisposable
		{
			private List<ManagementObject> mObjects;
			private int mIndex = -1;

			internal ManagementObjectEnumerator(List<ManagementObject> objects)
			{
				mObjects = objects;
			}

			public bool MoveNext()
			{
				mIndex++;
				return mIndex < mObjects.Count;
			}

			public ManagementBaseObject Current
			{
				get
				{
					return mObjects[mIndex];
				}
			}

			public void Dispose()
			{
			}
		}
	}
}
