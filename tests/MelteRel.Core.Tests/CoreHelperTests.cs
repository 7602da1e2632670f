/*
 * Checks CoreHelper's creation of objects by type name, where an unknown name or a type that is
 * not a T gives null and TryCreateObject reports success, and its size strings in units of 1024.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MelteRel.Core.Tests
{
	public class CoreHelperTests
	{
		[Fact]
		public void CreatesObjectsByTypeName()
		{
			Assert.IsType<Button>(CoreHelper.CreateObject<Control>("System.Windows.Forms.Button"));
			Assert.IsType<StringBuilder>(CoreHelper.CreateObjects("System.Text.StringBuilder"));
			Assert.Null(CoreHelper.CreateObjects("No.Such.Type"));
			Assert.Null(CoreHelper.CreateObject<Control>("No.Such.Type"));
			Assert.Null(CoreHelper.CreateObject<Control>("System.Text.StringBuilder"));
			// An empty name throws ArgumentNullException rather than giving null.
			Assert.Throws<ArgumentNullException>(() => CoreHelper.CreateObject<Control>(""));

			StringBuilder builder;
			Assert.True(CoreHelper.TryCreateObject("System.Text.StringBuilder", out builder));
			Assert.False(CoreHelper.TryCreateObject("No.Such.Type", out builder));
		}

		[Fact]
		public void SizeStringsTakeTheirUnitFromPowersOf1024()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// The invariant culture fixes the comma and dot in the expected strings; finally
			// restores the thread's culture.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				Assert.Equal("1,000 bytes", CoreHelper.ConvertToSizeString(1000));
				// 1536 / 1024 = 1.5 is expected as a whole 2 KB, while 1572864 = 1.5 × 1024² keeps
				// its decimal as 1.5 MB.
				Assert.Equal("2 KB", CoreHelper.ConvertToSizeString(1536));
				Assert.Equal("1.5 MB", CoreHelper.ConvertToSizeString(1572864));
				Assert.Equal("1.5 GB", CoreHelper.ConvertToSizeString(1610612736));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
