using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Interfaces.IO;

namespace DesktopLibrary.IO
{
  /// <summary>
  /// The version resource of a file: FillProperties reads the file's name and whether it exists,
  /// FillReferences then its version numbers and texts (left empty for a missing file).
  /// </summary>
  public class FileVersionDesktop : IFileVersion
  {
    private readonly string _FullPath;

    public FileVersionDesktop(string fullPath)
    {
      _FullPath = fullPath;
    }

    public string Name { get; private set; }
    public string FullName { get; private set; }
    public string Version { get; private set; }
    public bool Exists { get; private set; }
    public int Major { get; private set; }
    public int Minor { get; private set; }
    public int Revision { get; private set; }
    public int Build { get; private set; }
    public string LegalCopyright { get; private set; }
    public string Comments { get; private set; }

    public void FillProperties()
    {
      var info = new FileInfo(_FullPath);
      Name = info.Name;
      FullName = info.FullName;
      Exists = info.Exists;
    }

    public void FillReferences()
    {
      if (!Exists)
      {
        return;
      }
      var version = FileVersionInfo.GetVersionInfo(_FullPath);
      Version = version.FileVersion;
      Major = version.FileMajorPart;
      Minor = version.FileMinorPart;
      Build = version.FileBuildPart;
      Revision = version.FilePrivatePart;
      LegalCopyright = version.LegalCopyright;
      Comments = version.Comments;
    }

    public Task FillPropertiesAsync() => Task.Run(() => FillProperties());

    public Task FillReferencesAsync() => Task.Run(() => FillReferences());
  }
}
