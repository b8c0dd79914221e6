/*
 * Wraps each of the application's data directories in an IFolder built by the folder factory from
 * the class factory, and returns null from a Get call when the directory is absent. Each folder
 * group follows one pattern: Exists tests its Get call for null, Create calls
 * Directory.CreateDirectory and wraps the path, and Delete goes through a shared helper that
 * throws when the folder is missing. Path lookups, creation and deletion all funnel through the
 * private helpers at the end, so changing their behaviour changes every group at once. CopyFile
 * moves a whole file's contents between two IFile instances and leaves each file's offset and open
 * state as it found them.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows;
using Interfaces.ClassFactory.General.IOParts;
using Interfaces.IO;

namespace DesktopLibrary.IO
{
/// <summary>
/// Locates and creates the application's data folders; every path comes from PathDesktop.
/// </summary>
public class StorageDesktop : IStorage
  {
    /// <summary>
    /// Cached once from classFactory.General.IO.Folders; every IFolder this class returns comes
    /// from it, always with null as the first argument.
    /// </summary>
    IClassFactoryGeneralIOFolders _ClassFactoryGeneralIOFolders;
    
    /// <summary>
    /// classFactory and its General.IO chain must be non-null, or construction fails with
    /// NullReferenceException.
    /// </summary>
    public StorageDesktop(Interfaces.ClassFactory.IClassFactory classFactory)
    {
      _ClassFactoryGeneralIOFolders = classFactory.General.IO.Folders;
    }


    public string GetExecutionVersion()
    {
      string[] parts = GetExecutionFolder().GetFileVersion(GetExecutionFilename()).Version.Split(new string[] { "." }, StringSplitOptions.None);
      return parts[0] + "." + parts[1] + "." + parts[2];
    }

    public string GetExecutionFilename()
    {
      return PathDesktop.GetApplicationName();
    }

    public IFolder GetExecutionFolder()
    {
      string path = PathDesktop.GetApplicationPath();
      return GetFolder(path);
    }

    #region Logs Folder Methods
    public bool ExistsLogsFolder()
    {
      return (GetLogsFolder() != null);
    }

    /// <summary>
    /// Logs and Temp are created on first access, so their Exists checks return true whenever
    /// creation succeeds; the other Exists methods only look.
    /// </summary>
    public IFolder GetLogsFolder()
    {
      string path = PathDesktop.GetLogsPath();
      // The IFolder from CreateLogsFolder is discarded and the path is wrapped again by GetFolder;
      // if CreateDirectory fails, its exception propagates instead of a null result.
      if (Directory.Exists(path) == false) { this.CreateLogsFolder(); }
      return GetFolder(path);
    }

    public IFolder CreateLogsFolder()
    {
      string path = PathDesktop.GetLogsPath();
      return CreateFolder(path);
    }

    /// <summary>
    /// Throws ArgumentException when the folder is missing; with the default requireEmpty = false,
    /// all contents are deleted.
    /// </summary>
    public void DeleteLogsFolder(bool requireEmpty = false)
    {
      string path = PathDesktop.GetLogsPath();
      // The flag is inverted inside DeleteFolder: passing true makes a non-empty folder throw
      // IOException instead of being cleared.
      DeleteFolder(path, requireEmpty);
    }
    #endregion

    #region XMLSchemas Folder Methods
    public bool ExistsXMLSchemasFolder()
    {
      return GetXMLSchemasFolder() != null;
    }
    public IFolder CreateXMLSchemasFolder()
    {
      string path = PathDesktop.GetXMLSchemasPath();
      return CreateFolder(path);
    }


    public IFolder GetXMLSchemasFolder()
    {
      string path = PathDesktop.GetXMLSchemasPath();
      return GetFolder(path);
    }
    #endregion

    #region DCS Methods
    public bool ExistsDCSFolder()
    {
      return GetDCSFolder() != null;
    }

    public IFolder CreateDCSFolder()
    {
      string path = PathDesktop.GetDCSPath();
      return CreateFolder(path);
    }

    public IFolder GetDCSFolder()
    {
      string path = PathDesktop.GetDCSPath();
      return GetFolder(path);
    }
    #endregion

    #region Country Phone Code Methods
    public bool ExistsCountryPhoneCodesFolder()
    {
      return GetCountryPhoneCodesFolder() != null;
    }

    public IFolder CreateCountryPhoneCodesFolder()
    {
      string path = PathDesktop.GetCountryPhoneCodesPath();
      return CreateFolder(path);
    }

    public IFolder GetCountryPhoneCodesFolder()
    {
      string path = PathDesktop.GetCountryPhoneCodesPath();
      return GetFolder(path);
    }
    #endregion

    #region Licenses Methods
    public bool ExistsLicensesFolder()
    {
      return (GetLicensesFolder() != null);
    }

    public IFolder GetLicensesFolder()
    {
      string path = PathDesktop.GetLicensesPath();
      return GetFolder(path);
    }

    public IFolder CreateLicensesFolder()
    {
      string path = PathDesktop.GetLicensesPath();
      return CreateFolder(path);
    }

    public void DeleteLicensesFolder(bool requireEmpty = false)
    {
      string path = PathDesktop.GetLicensesPath();
      DeleteFolder(path, requireEmpty);
    }
    #endregion

    #region Languages Folder Methods
    public bool ExistsLanguagesFolder()
    {
      return (GetLanguagesFolder() != null);
    }

    public IFolder GetLanguagesFolder()
    {
      string path = PathDesktop.GetLanguagesPath();
      return GetFolder(path);
    }

    public IFolder CreateLanguagesFolder()
    {
      string path = PathDesktop.GetLanguagesPath();
      return CreateFolder(path);
    }

    public void DeleteLanguagesFolder(bool requireEmpty = false)
    {
      string path = PathDesktop.GetLanguagesPath();
      DeleteFolder(path, requireEmpty);
    }
    #endregion

    #region ThemeThumbnails Folder Methods
    public bool ExistsThemeThumbnailsFolder()
    {
      return (GetThemeThumbnailsFolder()!= null);
    }

    public IFolder GetThemeThumbnailsFolder()
    {
      string path = PathDesktop.GetThemeThumbnailsPath();
      return GetFolder(path);
    }

    public IFolder CreateThemeThumbnailsFolder()
    {
      string path = PathDesktop.GetThemeThumbnailsPath();
      return CreateFolder(path);
    }
    #endregion

    #region TempFolder Methods
    public bool ExistsTempFolder()
    {
      return GetTempFolder() != null;
    }
    public IFolder GetTempFolder()
    {
      string path = PathDesktop.GetTempPath();
      if (Directory.Exists(path) == false) { this.CreateTempFolder(); }
      return GetFolder(path);
    }
    public IFolder CreateTempFolder()
    {
      string path = PathDesktop.GetTempPath();
      return CreateFolder(path);
    }
    /// <summary>
    /// Unlike CreateTempFolder, this builds a new IFolder only after looking for an existing folder
    /// first.
    /// </summary>
    public IFolder CreateTempFolderIfNeeded()
    {
      return CreateFolderIfNeeded(PathDesktop.GetTempPath());
    }
    public void DeleteTempFolder(bool requireEmpty = false)
    {
      string path = PathDesktop.GetTempPath();
      DeleteFolder(path, requireEmpty);
    }
    #endregion

    #region DBScripts Methods
    public bool ExistsDBScriptsFolder()
    {
      return GetDBScriptsFolder() != null;
    }
    public IFolder GetDBScriptsFolder()
    {
      string path = PathDesktop.GetDBScriptsPath();
      return GetFolder(path);
    }
    public IFolder CreateDBScriptsFolder()
    {
      string path = PathDesktop.GetDBScriptsPath();
      return CreateFolder(path);
    }
    public void DeleteDBScriptsFolder(bool requireEmpty = false)
    {
      string path = PathDesktop.GetDBScriptsPath();
      DeleteFolder(path, requireEmpty);
    }
    #endregion

    #region Folders Methods
    public IFolder GetFolderFromPath(string folderPath)
    {
      // No normalization is applied; a path to a missing folder gives null rather than an
      // exception.
      return GetFolder(folderPath);
    }
    /// <summary>
    /// The backslash is appended because IFolder.GetFilePath concatenates. A missing folder makes
    /// GetFolderFromPath return null, and the following call then throws NullReferenceException; a
    /// missing file returns null.
    /// </summary>
    public IFile GetFileFromPath(string filePath)
    {
      // Example: "C:\App\Data\a.txt" gives directory "C:\App\Data\" and file name "a.txt". A bare
      // name such as "a.txt" has an empty directory part, so the lookup goes to "\", the root of
      // the current drive.
      string directory = Path.GetDirectoryName(filePath) + "\\";
      IFolder folder = GetFolderFromPath(directory);
      return folder.GetFile(Path.GetFileName(filePath));
    }
    #endregion

    #region Functionality Backup Methods
    public bool ExistsFunctionalityBackupFolder()
    {
      return GetFunctionalityBackupFolder()!= null;
    }

    public IFolder CreateFunctionalityBackupFolder()
    {
      string path = PathDesktop.GetFunctionalityBackupPath();
      return CreateFolder(path);
    }

    public IFolder GetFunctionalityBackupFolder()
    {
      string path = PathDesktop.GetFunctionalityBackupPath();
      return GetFolder(path);
    }
    #endregion

    #region Launcher Methods
    public bool ExistsLauncherFolder()
    {
      return GetLauncherFolder() != null;
    }

    public IFolder CreateLauncherFolder()
    {
      string path = PathDesktop.GetLauncherPath();
      return CreateFolder(path);
    }

    public IFolder GetLauncherFolder()
    {
      string path = PathDesktop.GetLauncherPath();
      return GetFolder(path);
    }
    #endregion

    #region Files Methods
    /// <summary>
    /// Both files are read and written from offset zero; whole contents go through one byte array.
    /// </summary>
    public void CopyFile(IFile fromFile, IFile toFile)
    {
      // Both checks throw without a parameter name, so the message does not say which argument was
      // null.
      if (fromFile == null) { throw new ArgumentNullException(); }
      if (toFile == null) { throw new ArgumentNullException(); }

      var isFromFileOpened = fromFile.IsOpened();
      var isToFileOpened = toFile.IsOpened();
      // Files that are closed on entry keep offset zero, which is what finally restores before
      // disposing them.
      long fromFileOffset = 0;
      long toFileOffset = 0;
      // Saved offsets are restored in finally, so the caller's positions survive a failed copy.
      // Files that were not open on entry are disposed afterwards.
      if (isFromFileOpened) { fromFileOffset = fromFile.GetFileOffset(); }
      if (isToFileOpened) { toFileOffset = toFile.GetFileOffset(); }
      try
      {
        // Both offsets are reset inside try, so a failure here is also reported as IOException and
        // still reaches the restore in finally.
        fromFile.ResetOffset();
        toFile.ResetOffset();
        byte[] bytes = fromFile.GetBytes();
        toFile.Write(bytes);
      }
      catch
      {
        // The original exception is replaced by a bare IOException, so its details are lost.
        throw new IOException();
      }
      finally
      {
        // Offsets are narrowed to int, so positions beyond int.MaxValue do not round-trip.
        fromFile.ChangeOffset((int)fromFileOffset);
        toFile.ChangeOffset((int)toFileOffset);
        // Only files that were closed on entry are disposed, so a caller's already-open files stay
        // usable after the copy.
        if (!isFromFileOpened) { fromFile.Dispose(); }
        if (!isToFileOpened) { toFile.Dispose(); }
      }
    }
    #endregion

    #region Help Methods
    /// <summary>
    /// CreateDirectory does nothing when the folder already exists, so this also returns existing
    /// folders.
    /// </summary>
    public IFolder CreateFolderFromPath(string folderPath)
    {
      
      Directory.CreateDirectory(folderPath);
      // The folder is looked up again through GetFolder, so the result is null only if the
      // directory disappeared right after being created.
      return GetFolderFromPath(folderPath);
    }

    /// <summary>
    /// A null, empty or missing path makes Directory.Exists return false, so the result is null
    /// rather than an exception.
    /// </summary>
    IFolder GetFolder(string folderName)
    {
      if(Directory.Exists(folderName))
        return _ClassFactoryGeneralIOFolders.GenerateIFolder(null, folderName); 
      return null;
    }

    IFolder CreateFolder(string folderName)
    {
      // CreateDirectory also creates any missing parent folders; it throws for null, empty or
      // invalid paths, so this helper never returns null.
      Directory.CreateDirectory(folderName);
      return _ClassFactoryGeneralIOFolders.GenerateIFolder(null, folderName);
    }

    /// <summary>
    /// Returns an IFolder for both existing and missing paths; it differs from CreateFolder only in
    /// skipping CreateDirectory when Directory.Exists already reports the folder.
    /// </summary>
    IFolder CreateFolderIfNeeded(string folderName)
    {
      IFolder folder = this.GetFolder(folderName);
      if (folder == null)
      {
        folder = this.CreateFolder(folderName);
      }
      return folder;
    }

    void DeleteFolder(string folderName, bool requireEmpty)
    {
      // A missing folder gives a bare ArgumentException before Directory.Delete runs, so callers
      // never see its DirectoryNotFoundException.
      if (Directory.Exists(folderName) == false) { throw new ArgumentException(); }
      // The recursive flag is !requireEmpty: false deletes all contents, and true deletes only an
      // empty folder, otherwise throwing IOException.
      Directory.Delete(folderName, !requireEmpty);
    }
    #endregion

  }
}
