/*
 * Reads hardware identifiers through WMI queries: the processor id, the MAC address of a network
 * adapter with IP enabled, and the PNP device id of a disk drive. The first two return an empty
 * string when nothing suitable is found.
 */
using System;
using System.Management;

namespace MelteRel.Core
{
	public static class ComputerInfo
	{
		//获取CPU序列号
		public static string GetCPUSerialNumber()
		{
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessorId From Win32_Processor"))
			{
				using (ManagementObjectCollection col = searcher.Get())
				{
					if ((col != null) && col.Count > 0)
					{
						foreach (ManagementObject mo in col)
						{
							if (mo == null)
								continue;

							// Only the first non-null processor object is used; a missing
							// ProcessorId yields an empty string.
							object value = mo.GetPropertyValue("ProcessorId");
							return value == null ? string.Empty : value.ToString();
						}
					}
				}
			}

			return string.Empty;
		}

		// 获取MAC地址
		public static string GetMACAddress()
		{
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT MACAddress From Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'"))
			{
				using (ManagementObjectCollection col = searcher.Get())
				{
					if ((col != null) && (col.Count > 0))
					{
						foreach (ManagementObject mo in col)
						{
							if (mo == null)
								continue;
							
							object value = mo["MACAddress"];
							// The property value is read before the object is disposed, and
							// adapters whose address is null or empty are skipped in favour of the
							// next one.
							mo.Dispose();
							if (value == null)
								continue;

							string address = value.ToString();
							if (string.IsNullOrEmpty(address))
								continue;

							return address;
						}
					}
				}
			}

			return string.Empty;
		}

		// 获取硬盘序列号
		public static string GetHardDiscSerialNumber()
		{
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher())
			{
				searcher.Query = new SelectQuery("Win32_DiskDrive", "", new string[] { "PNPDeviceID" });

				using (ManagementObjectCollection moc = searcher.Get())
				{
					using (ManagementObjectCollection.ManagementObjectEnumerator moce = moc.GetEnumerator())
					{
						// Takes the first drive the query returns and gives back its trimmed
						// PNPDeviceID.
						moce.MoveNext();
						ManagementBaseObject mbo = moce.Current;
						return mbo.Properties["PNPDeviceID"].Value.ToString().Trim();
					}
				}
			}
		}
	}
}
