/*
 * Checks ComputerInfo on the Linux machine running the test: the MAC address must belong to an
 * adapter other than lo whose operstate is up, and the CPU and disk serials must be non-empty.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace MelteRel.Core.Tests
{
	public class ComputerInfoTests
	{
		[Fact]
		public void IdentifiesTheMachine()
		{
			string[] upAddresses = Directory.GetFileSystemEntries("/sys/class/net")
				.Where(adapter => Path.GetFileName(adapter) != "lo" && File.ReadAllText(Path.Combine(adapter, "operstate")).Trim() == "up")
				.Select(adapter => File.ReadAllText(Path.Combine(adapter, "address")).Trim().ToUpperInvariant())
				.ToArray();

			Assert.Contains(ComputerInfo.GetMACAddress(), upAddresses);
			Assert.NotEmpty(ComputerInfo.GetCPUSerialNumber());
			Assert.NotEmpty(ComputerInfo.GetHardDiscSerialNumber());
		}
	}
}
