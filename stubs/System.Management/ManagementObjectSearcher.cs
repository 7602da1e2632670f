// A stand-in for Windows Management Instrumentation that answers from Linux's /proc and /sys.
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
	/// <summary>
	/// Runs a WQL query against the machine on each Get(). It knows Win32_Processor,
	/// Win32_NetworkAdapterConfiguration and Win32_DiskDrive; another class gives no objects.
	/// </summary>
	public class ManagementObjectSearcher : IDisposable
	{
		private const string DevicesPath = "/sys/devices/";

		// x86 names a processor by family, model and stepping; Arm by implementer, variant, part
		// and revision.
		private static readonly string[] ProcessorIdKeys = { "cpu family", "model", "stepping", "CPU implementer", "CPU variant", "CPU part", "CPU revision" };

		private SelectQuery mQuery;

		public ManagementObjectSearcher()
		{
		}

		public ManagementObjectSearcher(string queryString)
		{
			Match match = Regex.Match(queryString, @"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)(?:\s+WHERE\s+(.+?))?\s*$", RegexOptions.IgnoreCase);
			if (!match.Success)
				throw new ArgumentException("Unsupported query: " + queryString);

			string[] properties = match.Groups[1].Value.Split(',');
			for (int i = 0; i < properties.Length; i++)
			{
				properties[i] = properties[i].Trim();
			}
			mQuery = new SelectQuery(match.Groups[2].Value, match.Groups[3].Value, properties);
		}

		public SelectQuery Query
		{
			get
			{
				return mQuery;
			}
			set
			{
				mQuery = value;
			}
		}

		/// <summary>
		/// Reads /proc and /sys rather than asking WMI: an unknown class gives an empty collection
		/// where WMI reports an invalid class, and only a single name = 'value' condition is
		/// accepted.
		/// </summary>
		public ManagementObjectCollection Get()
		{
			string conditionName = null;
			string conditionValue = null;
			if (!string.IsNullOrEmpty(mQuery.Condition))
			{
				Match match = Regex.Match(mQuery.Condition, @"^\s*(\w+)\s*=\s*'([^']*)'\s*$");
				if (!match.Success)
					throw new ArgumentException("Unsupported condition: " + mQuery.Condition);
				conditionName = match.Groups[1].Value;
				conditionValue = match.Groups[2].Value;
			}

			List<ManagementObject> objects = new List<ManagementObject>();
			foreach (Dictionary<string, object> values in ReadClass(mQuery.ClassName))
			{
				if (conditionName != null && !string.Equals(Convert.ToString(values[conditionName]), conditionValue, StringComparison.OrdinalIgnoreCase))
					continue;

				Dictionary<string, object> selected = new Dictionary<string, object>();
				foreach (string name in mQuery.SelectedProperties)
				{
					if (name == "*")
						selected = values;
					else
						selected[name] = values[name];
				}
				objects.Add(new ManagementObject(selected));
			}
			return new ManagementObjectCollection(objects);
		}

		public void Dispose()
		{
		}

		private static List<Dictionary<string, object>> ReadClass(string className)
		{
			List<Dictionary<string, object>> objects = new List<Dictionary<string, object>>();
			if (string.Equals(className, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
			{
				foreach (string block in Regex.Split(File.ReadAllText("/proc/cpuinfo"), @"\n\s*\n"))
				{
					Dictionary<string, string> fields = new Dictionary<string, string>();
					foreach (string line in block.Split('\n'))
					{
						int colon = line.IndexOf(':');
						if (colon > 0)
							fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
					}
					if (!fields.ContainsKey("processor"))
						continue;

					StringBuilder id = new StringBuilder();
					foreach (string key in ProcessorIdKeys)
					{
						if (fields.ContainsKey(key))
							id.Append(Convert.ToInt64(fields[key], fields[key].StartsWith("0x") ? 16 : 10).ToString("X"));
					}
					Dictionary<string, object> values = new Dictionary<string, object>();
					values["ProcessorId"] = id.ToString();
					objects.Add(values);
				}
			}
			else if (string.Equals(className, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
			{
				foreach (string adapter in SortedEntries("/sys/class/net"))
				{
					if (Path.GetFileName(adapter) == "lo")
						continue;

					Dictionary<string, object> values = new Dictionary<string, object>();
					values["MACAddress"] = File.ReadAllText(Path.Combine(adapter, "address")).Trim().ToUpperInvariant();
					// Here IPEnabled means operstate is up; WMI sets it when TCP/IP is bound to
					// and enabled on the adapter.
					values["IPEnabled"] = File.ReadAllText(Path.Combine(adapter, "operstate")).Trim() == "up";
					objects.Add(values);
				}
			}
			else if (string.Equals(className, "Win32_DiskDrive", StringComparison.OrdinalIgnoreCase))
			{
				foreach (string disk in SortedEntries("/sys/block"))
				{
					StringBuilder device = new StringBuilder(4096);
					if (realpath(Path.Combine(disk, "device"), device) == IntPtr.Zero || !device.ToString().StartsWith(DevicesPath))
						continue;

					Dictionary<string, object> values = new Dictionary<string, object>();
					// A path below /sys/devices, not the Windows Plug and Play device ID that WMI
					// returns.
					values["PNPDeviceID"] = device.ToString().Substring(DevicesPath.Length);
					objects.Add(values);
				}
			}
			return objects;
		}

		private static string[] SortedEntries(string path)
		{
			string[] entries = Directory.GetFileSystemEntries(path);
			Array.Sort(entries, StringComparer.Ordinal);
			return entries;
		}

		[DllImport("libc")]
		private static extern IntPtr realpath(string path, StringBuilder resolvedPath);
	}
}
