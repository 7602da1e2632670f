/*
 * Exposes a List of IGlobalize instances that callers can add to or remove from.
 */
using System.Collections.Generic;

namespace MelteRel.Core
{
    public interface IGlobalizeService
    {
        List<IGlobalize> Globalizes { get; }
    }
}
