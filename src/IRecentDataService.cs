using System.Collections.Generic;

namespace MelteRel.Core
{
    public interface IRecentDataService
    {
        /// <summary>
        /// Caps how many entries each recent queue keeps; RecentDataService keeps up to Length + 1.
        /// </summary>
        int Length { get; set; }
        /// <summary>
        /// Queues keep insertion order, oldest entries first.
        /// </summary>
        Queue<string> RecentVisitPath { get; }
        Queue<string> RecentSearch { get; }

        void AddVisitPath(string path);
        void AddSearch(string content);
        void LoadData();
        void SaveData();
    }
}
