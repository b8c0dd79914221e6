/*
 * Disposable file handle that can write or append bytes and text and read the whole file or a set
 * number of bytes. It can also move or reset a byte offset, flush, and return its name, extension,
 * size, folder and path, and underlying stream.
 */
using System;
using System.IO;

namespace Interfaces.IO
{
    public interface IFile : IDisposable
    {
        string FolderPath { get; }
        string FilePath { get; }

        bool IsOpened();

        void Write(byte[] bytes);
        void Write(string data);
        void WriteLine(string data);

        void Append(byte[] bytes);
        void Append(string data);
        void AppendLine(string data);

        string GetFilename(bool includeExtension = true);

        string GetFileExtension();

        ulong GetSize();

        long GetFileOffset();

        long ResetOffset();

        string GetContent();

        byte[] GetBytes();

        byte[] Read(int numBytes);
        byte[] Read(int FromBytes, int numBytes);

        void ChangeOffset(int position);

        Stream GetStream();

        void Flush();
    }
}
