// A stand-in for Windows Management Instrumentation that answers from Linux's /proc and /sys.
namespace System.Management
{
	/// <summary>
	/// A WQL query: SELECT properties FROM class, with an optional condition "property = 'value'".
	/// </summary>
	public class SelectQuery
	{
		private string mClassName;
		private string mCondition;
		private string[] mSelectedProperties;

		public SelectQuery(string className, string condition, string[] selectedProperties)
		{
			mClassName = className;
			mCondition = condition;
			mSelectedProperties = selectedProperties;
		}

		internal string ClassName
		{
			get
			{
				return mClassName;
			}
		}

		internal string Condition
		{
			get
			{
				return mCondition;
			}
		}

		internal string[] SelectedProperties
		{
			get
			{
				return mSelectedProperties;
			}
		}
	}
}
