using System;
using System.IO;
using System.Text;
using Interfaces.IO;

namespace DesktopLibrary.IO
{
  /// <summary>
  /// A file opened on a stream. Writes and reads start at the current offset, appends at the end;
  /// text is UTF-8. Disposing closes the stream.
  /// </summary>
  public class FileDesktop : IFile
  {
    private readonly Stream _Stream;
    private readonly string _FilePath;

    public FileDesktop(Stream stream, string filename)
    {
      _Stream = stream;
      _FilePath = filename;
    }

    public string FolderPath => Path.GetDirectoryName(_FilePath);

    public string FilePath => _FilePath;

    public bool IsOpened() => _Stream.CanRead || _Stream.CanWrite;

    public void Write(byte[] bytes) => _Stream.Write(bytes, 0, bytes.Length);

    public void Write(string data) => Write(Encoding.UTF8.GetBytes(data));

    public void WriteLine(string data) => Write(data + Environment.NewLine);

    public void Append(byte[] bytes)
    {
      _Stream.Seek(0, SeekOrigin.End);
      Write(bytes);
    }

    public void Append(string data) => Append(Encoding.UTF8.GetBytes(data));

    public void AppendLine(string data) => Append(data + Environment.NewLine);

    public string GetFilename(bool includeExtension = true) =>
      includeExtension ? Path.GetFileName(_FilePath) : Path.GetFileNameWithoutExtension(_FilePath);

    public string GetFileExtension() => Path.GetExtension(_FilePath);

    public ulong GetSize() => (ulong)_Stream.Length;

    public long GetFileOffset() => _Stream.Position;

    public long ResetOffset() => _Stream.Seek(0, SeekOrigin.Begin);

    /// <summary>
    /// The whole file as text, read from its start.
    /// </summary>
    public string GetContent() => Encoding.UTF8.GetString(GetBytes());

    /// <summary>
    /// The whole file, read from its start.
    /// </summary>
    public byte[] GetBytes() => Read(0, (int)_Stream.Length);

    /// <summary>
    /// Up to numBytes bytes from the current offset; fewer at the end of the file.
    /// </summary>
    public byte[] Read(int numBytes)
    {
      var buffer = new byte[numBytes];
      var total = 0;
      int read;
      while (total < numBytes && (read = _Stream.Read(buffer, total, numBytes - total)) > 0)
      {
        total += read;
      }
      Array.Resize(ref buffer, total);
      return buffer;
    }

    public byte[] Read(int FromBytes, int numBytes)
    {
      ChangeOffset(FromBytes);
      return Read(numBytes);
    }

    public void ChangeOffset(int position) => _Stream.Seek(position, SeekOrigin.Begin);

    public Stream GetStream() => _Stream;

    public void Flush() => _Stream.Flush();

    public void Dispose() => _Stream.Dispose();
  }
}
