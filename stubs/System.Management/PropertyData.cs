// A stand-in for Windows Management Instrumentation that answers from Linux's /proc and /sys.
namespace System.Management
{
	public class PropertyData
	{
		private object mValue;

		internal PropertyData(object value)
		{
			mValue = value;
		}

		public object Value
		{
			get
			{
				return mValue;
			}
		}
	}
}
