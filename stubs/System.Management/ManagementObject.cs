// A stand-in for Windows Management Instrumentation that answers from Linux's /proc and /sys.
using System.Collections.Generic;

namespace System.Management
{
	public class ManagementObject : ManagementBaseObject, IDisposable
	{
		internal ManagementObject(Dictionary<string, object> values)
			: base(values)
		{
		}

		public void Dispose()
		{
		}
	}
}
