/*
 * Read-only file metadata: directory, full and short names, extension, creation and last-write
 * times in local time and UTC, existence and length.
 */
using System;

namespace Interfaces.IO
{
    public interface IFileProperties
    {
        string DirectoryName { get; }
        string FullName { get; }
        string Name { get; }

        string Extension { get; }

        DateTime CreationTime { get; }
        DateTime CreationTimeUtc { get; }
        DateTime LastWriteTime { get; }
        DateTime LastWriteTimeUtc { get; }
        bool Exists { get; }
        long Length { get; }
    }
}
