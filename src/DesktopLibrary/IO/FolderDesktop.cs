/*
 * Wraps one folder path on disk and gives listing, lookup, creation and deletion of its subfolders
 * and files, plus file property and version reads. Names passed in are joined to the folder path
 * through PathDesktop.CombineFullPath. Subfolders and files come back as new IFolder and IFile
 * objects built by the class factory's IO folder and file factories. The DirectoryInfo and the
 * folder name are taken once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.ClassFactory.General;
using Interfaces.ClassFactory.General.IOParts;
using Interfaces.IO;

namespace DesktopLibrary.IO
{
  public class FolderDesktop : IFolder
  {
    IClassFactoryGeneralIOFolders _ClassFactoryGeneralIOFolders;
    IClassFactoryGeneralIOFiles _ClassFactoryGeneralIOFiles;
    System.IO.DirectoryInfo _DirectoryInfo;
    string _Path = "";
    string _FolderName = "";

    public FolderDesktop(Interfaces.ClassFactory.IClassFactory classFactory, string folderPath)
    {
      _ClassFactoryGeneralIOFolders = classFactory.General.IO.Folders;
      _ClassFactoryGeneralIOFiles = classFactory.General.IO.Files;
      _Path = folderPath;
      _DirectoryInfo = new System.IO.DirectoryInfo(_Path);
      _FolderName = _DirectoryInfo.Name;
    }

    public System.IO.DirectoryInfo DirectoryInfo
    {
      get
      {
        return _DirectoryInfo;
      }
    }

    public string FolderPath
    {
      get
      {
        return _Path;
      }
    }

    public string GetFilePath(string fileName)
    {
      // Concatenates with no separator, so FolderPath must end with one: "a.txt" in "C:\Data\"
      // gives "C:\Data\a.txt", but in "C:\Data" gives "C:\Dataa.txt".
      return FolderPath + fileName;
    }

    public string GetFolderName()
    {
      return _FolderName;
    }

    public bool IsEmpty()
    {
      // Subfolders are counted first, so the file listing is skipped as soon as any subfolder
      // exists.
      if (GetNumFolders() > 0) { return false; }
      if (GetNumFiles() > 0) { return false; }
      return true;
    }

    public uint GetNumFolders()
    {
      // Counts only direct subfolders, not nested ones.
      return (uint)System.IO.Directory.GetDirectories(_Path).Count();
    }

    public uint GetNumFiles()
    {
      return (uint)System.IO.Directory.GetFiles(_Path).Count();
    }

    public bool ExistsFolder(string folderName)
    {
      return (GetFolder(folderName) != null);
    }

    public IFolder GetFolder(string folderName)
    {
      string fullPath = PathDesktop.CombineFullPath(_Path, folderName);
      if (System.IO.Directory.Exists(fullPath))
      {
        // Each call builds a new IFolder for the path; nothing is cached here.
        return _ClassFactoryGeneralIOFolders.GenerateIFolder(null, fullPath);          
      }
      return null;
    }
    

    public string[] GetFolders()
    {
      // Returns full paths, whereas GetFiles strips each entry down to its file name.
      return System.IO.Directory.GetDirectories(FolderPath);
    }

    public IFolder CreateFolder(string folderName)
    {
      string fullPath = PathDesktop.CombineFullPath(_Path, folderName);
      System.IO.Directory.CreateDirectory(fullPath);
      return _ClassFactoryGeneralIOFolders.GenerateIFolder(null, fullPath);
    }

    public DateTime GetDateCreated()
    {
      // Both dates come from the DirectoryInfo made in the constructor, which caches its values
      // after the first read unless it is refreshed.
      return DirectoryInfo.CreationTime;
    }

    public DateTime GetDateModified()
    {
      return DirectoryInfo.LastWriteTime;
    }

    public void DeleteFolder(string folderName, bool requireEmpty = false)
    {
      // The recursive flag is the inverse of requireEmpty: the default false deletes the folder
      // with all its contents, while true makes Directory.Delete throw IOException if anything is
      // inside.
      System.IO.Directory.Delete(PathDesktop.CombineFullPath(_Path, folderName), !requireEmpty);
    }

    public bool ExistsFile(string filename)
    {
      return System.IO.File.Exists(PathDesktop.CombineFullPath(_Path, filename));
    }

    public IFile GetFile(string filename)
    {
      string fullPath = PathDesktop.CombineFullPath(_Path, filename);
      // A missing file gives null rather than an exception.
      if (ExistsFile(fullPath) == false) { return null; }
      // OpenOrCreate with the default access opens the file for reading and writing, and the open
      // stream is handed to the returned IFile.
      System.IO.Stream stream = System.IO.File.Open(fullPath, System.IO.FileMode.OpenOrCreate);
      return _ClassFactoryGeneralIOFiles.GenerateIFile(stream, filename);
    }

    public IFile OpenFileToRead(string filename)
    {
      string fullPath = PathDesktop.CombineFullPath(_Path, filename);
      if (ExistsFile(fullPath) == false) { return null; }
      // Read-only stream, unlike GetFile, which also opens for writing.
      System.IO.Stream stream = System.IO.File.OpenRead(fullPath);
      return _ClassFactoryGeneralIOFiles.GenerateIFile(stream, filename);
    }

    public string[] GetFiles(string searchPattern)
    {
      string[] files = System.IO.Directory.GetFiles(FolderPath, searchPattern, System.IO.SearchOption.TopDirectoryOnly);
      for (int i = 0; i < files.Length; i++)
        files[i] = System.IO.Path.GetFileName(files[i]);
      return files;
    }

    public IFile CreateFile(string filename, bool failIfExists = true)
    {
      string fullPath = PathDesktop.CombineFullPath(_Path, filename);
      System.IO.Stream fileStream = null;
      if (failIfExists)
      {
        if (System.IO.File.Exists(fullPath))
        {
          // With failIfExists, an existing file raises IOException before any stream is opened.
          throw new System.IO.IOException();
        }
        // FileMode.Create truncates an existing file, and FileShare.Read lets other handles read
        // but not write while this stream is open.
        fileStream = new System.IO.FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
      }
      else 
      {
        // Same open as above, so an existing file is emptied rather than rejected.
        fileStream = new System.IO.FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
      }
      return _ClassFactoryGeneralIOFiles.GenerateIFile(fileStream, filename);
    }


    public void DeleteFile(string filename)
    {
      string fullPath = PathDesktop.CombineFullPath(_Path, filename);
      // A missing file raises ArgumentException instead of being passed over.
      if (ExistsFile(fullPath) == false) { throw new ArgumentException(); }
      System.IO.File.Delete(fullPath);
    }

    public System.Collections.Generic.List<string> GetFileNamesByExtension(string extension)
    {
      // The extension is given without the dot: "xml" becomes "*.xml".
      string searchPattern = "*." + extension;
      string[] filePaths = System.IO.Directory.GetFiles(FolderPath, searchPattern);
            
      int numFiles = filePaths.Length;
      List<string> fileNames = new List<string>();
      for (int i = 0; i < numFiles; ++i)
      {
        fileNames.Add(System.IO.Path.GetFileName(filePaths[i]));
      }
      return fileNames;
    }

    #region Properties and Properties Async

    public IFileProperties GetFileProperties(string filename)
    {
      FilePropertiesDesktop properties = new FilePropertiesDesktop(PathDesktop.CombineFullPath(_Path, filename));
      properties.FillProperties();
      return properties;
    }

    public Task<IFileProperties> GetFilePropertiesAsync(string filename)
    {
      Task<IFileProperties> task = Task.Factory.StartNew<IFileProperties>(() =>
      {
        FilePropertiesDesktop properties = new FilePropertiesDesktop(PathDesktop.CombineFullPath(_Path, filename));
        // Runs on a pool thread and blocks it on the async fill, so a failure there faults the
        // returned task with the exception wrapped in an AggregateException.
        properties.FillPropertiesAsync().Wait();
        return properties;
      });
      return task;
    }

    public IFileVersion GetFileVersion(string filename)
    {
      FileVersionDesktop fileVersion = new FileVersionDesktop(PathDesktop.CombineFullPath(_Path, filename));
      // Properties are filled before references, and the async version keeps that order by waiting
      // on each step.
      fileVersion.FillProperties();
      fileVersion.FillReferences();
      return fileVersion;
    }

    public Task<IFileVersion> GetFileVersionAsync(string filename)
    {
      Task<IFileVersion> task = Task.Factory.StartNew<IFileVersion>(() =>
      {
        FileVersionDesktop fileVersion = new FileVersionDesktop(PathDesktop.CombineFullPath(_Path, filename));
        fileVersion.FillPropertiesAsync().Wait();
        fileVersion.FillReferencesAsync().Wait();
        return fileVersion;
      });
      return task;
    }

    #endregion
  }
}
