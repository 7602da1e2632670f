/*
 * Declares a name-based source of strings, bitmaps, icons and arbitrary objects, with a settable
 * CultureInfo.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;

namespace MelteRel.Core
{
    public interface IResourceProvider
    {
        CultureInfo CultureInfo { get; set; }
        string GetString(string name);
        Bitmap GetBitmap(string name);
        Icon GetIcon(string name);
        object GetObject(string name);
    }
}
