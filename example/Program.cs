using System;
using System.IO;
using MelteRel.Core;

namespace Example
{
	/// <summary>
	/// Adds each path on the command line to the recent paths, saves them and prints the list.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			// Mapped in App.config, so ServiceManager creates it on this first call.
			IRecentDataService recent = ServiceManager.Services.GetService<IRecentDataService>();

			foreach (string path in args)
			{
				ulong size = 0;
				if (File.Exists(path))
				{
					size = (ulong)new FileInfo(path).Length;
				}
				else if (Directory.Exists(path))
				{
					foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
						size += (ulong)new FileInfo(file).Length;
				}
				else
				{
					Console.WriteLine("{0}: not found", path);
					continue;
				}

				recent.AddVisitPath(path);
				Console.WriteLine("{0}: {1}", path, CoreHelper.ConvertToSizeString(size));
			}

			recent.SaveData();
			Console.WriteLine("Recent paths:");
			foreach (string path in recent.RecentVisitPath)
				Console.WriteLine("  " + path);

			Console.WriteLine("MAC address: " + ComputerInfo.GetMACAddress());
		}
	}
}
