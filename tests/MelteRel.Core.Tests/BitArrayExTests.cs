/*
 * Checks BitArrayEx: bytes become bits with each byte's most significant bit first, slices read
 * back as integer, string, bit or bool array, and slices outside the bits throw ArgumentException.
 */
using System;
using Xunit;

namespace MelteRel.Core.Tests
{
	public class BitArrayExTests
	{
		[Fact]
		public void BytesBecomeBitsMostSignificantFirstAndSlicesReadThem()
		{
			BitArrayEx bits = new BitArrayEx(new byte[] { 5, 0xA0 });

			Assert.Equal("0000010110100000", bits.ToString());
			// Bits 5 to 7 of 00000101 are 101, which is 5.
			Assert.Equal(5, bits.GetInt(5, 3));
			Assert.Equal("101", bits.GetString(5, 3));
			Assert.Equal("1", bits.GetString(8));
			Assert.True(bits.GetBit(5));
			Assert.False(bits.GetBit(6));
			Assert.Equal(new[] { true, false, true }, bits.GetBits(8, 3));
		}

		[Fact]
		public void SliceOutOfRangeThrows()
		{
			BitArrayEx bits = new BitArrayEx(new byte[] { 5 });

			Assert.Throws<ArgumentException>(() => bits.GetInt(6, 3));
			Assert.Throws<ArgumentException>(() => bits.GetString(9, 1));
			Assert.Throws<ArgumentException>(() => bits.GetBits(4, 5));
			Assert.Throws<ArgumentException>(() => bits.GetBit(-1));
		}
	}
}
