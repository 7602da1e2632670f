/*
 * Collects ILoadCustomConfig items through a get-only list and an AddLoadData method.
 */
using System.Collections.Generic;

namespace MelteRel.Core
{
    public interface ILoadConfigContainer
    {
        List<ILoadCustomConfig> NeedLoadDatas { get; }

        void AddLoadData(ILoadCustomConfig loadData);
    }
}
