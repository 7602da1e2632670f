/*
 * Declares a service that holds a list of IResourceProvider instances and a settable CultureInfo,
 * and offers the same name-based lookups that each provider does.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace MelteRel.Core
{
    public interface IResourceService
    {
        CultureInfo CultureInfo { get; set; }

        List<IResourceProvider> ResourceProviders { get; }

        string GetString(string name);

        Bitmap GetBitmap(string name);

        Icon GetIcon(string name);

        object GetObject(string name);
    }
}
