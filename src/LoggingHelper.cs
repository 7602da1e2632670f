/*
 * Writes an exception's full ToString text to the debug output.
 */
using System;
using System.Diagnostics;

namespace MelteRel.Core
{
	public static class LoggingHelper
	{
		public static void WriteLine(Exception ex)
		{
			Debug.WriteLine(ex.ToString());
		}
	}
}
