/*
 * Checks that LocalResourceManager finds the resource table of a type: the type itself and a
 * public nested type both read Greeting as Hello, while a private nested type and a type without a
 * table give null.
 */
using Xunit;

namespace MelteRel.Core.Tests
{
	/// <summary>
	/// LocalResourceManagerTests.resx beside this file is the table of this type.
	/// </summary>
	public class LocalResourceManagerTests
	{
		public class PublicNested
		{
		}

		private class PrivateNested
		{
		}

		[Fact]
		public void FindsTheTableOfAComponentType()
		{
			LocalResourceManager manager = new LocalResourceManager();

			Assert.Equal("Hello", manager.GetResourceManager(typeof(LocalResourceManagerTests)).GetString("Greeting"));
			Assert.Equal("Hello", manager.GetResourceManager(typeof(PublicNested)).GetString("Greeting"));
			Assert.Null(manager.GetResourceManager(typeof(PrivateNested)));
			Assert.Null(manager.GetResourceManager(typeof(BitArrayExTests)));
		}
	}
}
