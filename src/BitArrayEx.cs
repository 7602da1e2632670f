/*
 * Holds a sequence of bits twice over, as '0'/'1' characters in mChars and as booleans in mBits,
 * and reads them back by position as ints, bit strings or bools. Each input byte becomes eight
 * bits, most significant first.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MelteRel.Core
{
	public class BitArrayEx
	{
		/// <summary>
		/// AddBits appends each bit to both lists at once, so index i refers to the same bit in
		/// mBits and mChars.
		/// </summary>
		List<bool> mBits = new List<bool>();
		List<char> mChars = new List<char>();

		public BitArrayEx()
		{

		}

		public BitArrayEx(byte[] bytes)
		{
			foreach (byte b in bytes)
			{
				// Convert.ToString(b, 2) drops leading zeros, so 5 gives "101", which is padded
				// here to "00000101".
				string str = FixLength(Convert.ToString(b, 2), 8);
				AddBits(str);
			}
		}

		private void AddBits(string value)
		{
			mChars.AddRange(value.ToCharArray());
			foreach (char c in value)
			{
				if (c == '0')
					mBits.Add(false);
				else if (c == '1')
					mBits.Add(true);
				else
					throw new ArgumentException("Bit must be 0 or 1.");
			}
		}

		private string FixLength(string number, int length)
		{
			StringBuilder str = new StringBuilder();
			str.Append(number);
			while (str.Length < length)
			{
				str.Insert(0, "0");
			}
			return str.ToString();
		}

		public int GetInt(int start, int length)
		{
			// Reads length bits from index start as a binary number: on byte 0xA5 ("10100101"),
			// GetInt(0, 4) parses "1010" as 10. More than 32 bits make Convert.ToInt32 throw
			// OverflowException.
			if (start > mChars.Count || start + length > mChars.Count)
				throw new ArgumentException("Out of range.");

			StringBuilder str = new StringBuilder();

			for (int i = 0; i < length; i++)
			{
				str.Append(mChars[i + start]);
			}

			return Convert.ToInt32(str.ToString(), 2);
		}

		public string GetString(int start, int length)
		{
			if (start > mChars.Count || start + length > mChars.Count)
				throw new ArgumentException("Out of range.");

			StringBuilder str = new StringBuilder();
			for (int i = 0; i < length; i++)
			{
				str.Append(mChars[i + start]);
			}
			return str.ToString();
		}

		public string GetString(int index)
		{
			if (index < 0 || index > mChars.Count)
				throw new ArgumentException("Out of range");

			return mChars[index].ToString();
		}

		public bool GetBit(int index)
		{
			if (index < 0 || index > mChars.Count)
				throw new ArgumentException("Out of range");

			return mBits[index];
		}

		//length<=mChars.Length
		public bool[] GetBits(int start, int length)
		{
			// Returns the selected range as a new array.
			if (start > mChars.Count || start + length > mChars.Count)
				throw new ArgumentException("Out of range.");

			List<bool> list = new List<bool>();

			for (int i = 0; i < length; i++)
			{
				list.Add(mBits[i + start]);
			}

			return list.ToArray();
		}


		public override string ToString()
		{
			StringBuilder content = new StringBuilder();
			for (int i = 0; i < mChars.Count; i++)
			{
				content.Append(mChars[i]);
			}
			return content.ToString();
		}
	}
}
