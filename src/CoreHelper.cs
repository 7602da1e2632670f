/*
 * Creates objects from a type name by searching assemblies, and formats byte counts and dates as
 * display strings. The creation methods call the parameterless constructor and return null when no
 * matching type is found.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Diagnostics;

namespace MelteRel.Core
{
	public class CoreHelper
	{
		public CoreHelper()
		{

		}
		public static object CreateObjects(string name)
		{
			try
			{
				// The Windows Forms, System.Drawing and core library assemblies are tried first,
				// then every assembly loaded in the current domain. Assembly.CreateInstance
				// returns null when the name isn't found, so the search goes on. Any exception
				// ends the search with null.
				object instance = typeof(Control).Assembly.CreateInstance(name);

				if (instance == null)
				{
					instance = typeof(Point).Assembly.CreateInstance(name);
				}
				if (instance == null)
				{
					instance = typeof(string).Assembly.CreateInstance(name);
				}

				if (instance == null)
				{
					Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
					foreach (Assembly assembly in assemblies)
					{
						instance = assembly.CreateInstance(name);
						if (instance != null)
						{
							break;
						}
					}
				}

				return instance;
			}
			catch (Exception)
			{
				return null;
			}

		}

		public static bool TryCreateObject<T>(string typeName, out T instance) where T : class
		{
			instance = CreateObject<T>(typeName);
			return instance != null;
		}

		public static T CreateObject<T>(string typeName) where T : class
		{
			if (String.IsNullOrEmpty(typeName))
				throw new ArgumentNullException("Type name cann't be null or empty.");

			T instance = null;
			try
			{
				// The Windows Forms assembly is searched only when T derives from Control. Because
				// of the as-cast, an object whose type isn't a T counts as not found and the
				// search continues.
				if (typeof(T).IsSubclassOf(typeof(Control)))
					instance = typeof(Control).Assembly.CreateInstance(typeName) as T;

				if (instance == null)
				{
					instance = typeof(string).Assembly.CreateInstance(typeName) as T;
				}

				if (instance == null)
				{
					Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
					foreach (Assembly assembly in assemblies)
					{
						instance = assembly.CreateInstance(typeName) as T;
						if (instance != null)
						{
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors only go to the debug output, and the method then returns null.
				Debug.WriteLine("Create instance error " + ex.Message);
			}

			return instance;
		}

		public static T CreateObject<T>(Type type) where T : class
		{
			return CreateObject<T>(type.FullName);
		}

		public static string ConvertToGBString(ulong size)
		{
			float factor = 1024;
			return (size / factor / factor / factor).ToString("###.##") + " GB";
		}

		public static string ConvertToMString(ulong size)
		{
			float factor = 1024;
			return (size / factor / factor).ToString("###.##") + " MB";
		}

		public static string ConvertToKString(ulong size)
		{
			float factor = 1024;
			return (size / factor).ToString("###") + " KB";
		}

		public static string ConvertToByteString(ulong size)
		{
			return size.ToString("#,##0") + " bytes";
		}

		public static string ConvertToSizeString(ulong size)
		{
			// Picks the unit by powers of 1024: 2048 bytes gives "2 KB", 1,572,864 gives "1.5 MB",
			// and anything from 1024^3 upward is shown in GB.
			if (size < 1024)
			{
				return ConvertToByteString(size);
			}
			else if (size >= 1024 && size < Math.Pow(1024, 2))
			{
				return ConvertToKString(size);
			}
			else if (size >= Math.Pow(1024, 2) && size < Math.Pow(1024, 3))
			{
				return ConvertToMString(size);
			}
			else
			{
				return ConvertToGBString(size);
			}
		}

		public static string FormatDate(DateTime dtDate)
		{
			return dtDate.ToShortDateString() + " " + dtDate.ToShortTimeString();
		}
	}
}
