/*
 * Collects ISaveCustomConfig items through a get-only list and an AddSaveData method.
 */
using System.Collections.Generic;

namespace MelteRel.Core
{
    public interface ISaveConfigContainer
    {
        List<ISaveCustomConfig> NeedSaves { get; }

        void AddSaveData(ISaveCustomConfig saveData);
    }
}
