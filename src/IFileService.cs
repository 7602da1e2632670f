/*
 * Declares clipboard-style file operations (copy, cut, paste, delete), renaming, and attribute and
 * timestamp queries, plus an event for when an operation finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MelteRel.Core
{
    [Obsolete]
    public interface IFileService
    {
        bool IsWorking { get; }
        List<string> SyncFiles { get; }
        void Copy(FileSystemInfo[] sourceFileName);
        void Cut(FileSystemInfo[] sourceFileName);
        /// <summary>
        /// Paste takes a destination folder and the items, separately from the earlier Copy or Cut
        /// call.
        /// </summary>
        void Paste(string destFolder,FileSystemInfo[] destFileName);
        void Delete(FileSystemInfo[] sourceFileName);

        void Rename(FileInfo sourceFile, string destName);

        void Rename(string sourceFile, string destFileName);

        /// <summary>
        /// Size and times come back as strings, so their formatting depends on the implementation.
        /// </summary>
        string  GetFileSize(string file);

        string GetLastWriteTime(string file);

        string GetLastAccessTime(string file);

        string GetCreationTime(string file);

        bool IsHidden(string file);

        bool IsReadOnly(string file);

        void SetHidden(string file, bool hidden);

        void SetReadOnly(string file, bool reaOnly);

        event EventHandler OperateOver;
    }
}
