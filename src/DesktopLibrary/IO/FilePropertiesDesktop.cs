using System;
using System.IO;
using System.Threading.Tasks;
using Interfaces.IO;

namespace DesktopLibrary.IO
{
  /// <summary>
  /// The properties of a file, read from the file system by FillProperties; a file that does not
  /// exist reads as not existing, with length 0.
  /// </summary>
  public class FilePropertiesDesktop : IFileProperties
  {
    private readonly string _FullPath;

    public FilePropertiesDesktop(string fullPath)
    {
      _FullPath = fullPath;
    }

    public string DirectoryName { get; private set; }
    public string FullName { get; private set; }
    public string Name { get; private set; }
    public string Extension { get; private set; }
    public DateTime CreationTime { get; private set; }
    public DateTime CreationTimeUtc { get; private set; }
    public DateTime LastWriteTime { get; private set; }
    public DateTime LastWriteTimeUtc { get; private set; }
    public bool Exists { get; private set; }
    public long Length { get; private set; }

    public void FillProperties()
    {
      var info = new FileInfo(_FullPath);
      DirectoryName = info.DirectoryName;
      FullName = info.FullName;
      Name = info.Name;
      Extension = info.Extension;
      Exists = info.Exists;
      if (Exists)
      {
        CreationTime = info.CreationTime;
        CreationTimeUtc = info.CreationTimeUtc;
        LastWriteTime = info.LastWriteTime;
        LastWriteTimeUtc = info.LastWriteTimeUtc;
        Length = info.Length;
      }
    }

    public Task FillPropertiesAsync() => Task.Run(() => FillProperties());
  }
}
