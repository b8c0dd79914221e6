/*
 * Builds file-system paths: a Path.Combine wrapper, trailing-backslash helpers, and the
 * application folder plus fixed subfolder names taken from the constants below. Each folder getter
 * appends its constant to the application path and returns the result with a trailing backslash,
 * so callers can append file names directly.
 */
using System.IO;
using System.Reflection;

namespace DesktopLibrary.IO
{
  public static class PathDesktop
  {
      /// <summary>
      /// Subfolder names relative to the application folder; changing one moves where the matching
      /// getter points.
      /// </summary>
      const string KLicensesPath = "Licenses";
      const string KLogPath = "Logs";
      const string KTempPath = "Temp";
      const string KDBScripts = "DBScripts";
      const string KLanguagesPath = "Languages";
      const string KThemeThumbnailsPath = "ThemeThumbnails";
      const string KXMLSchemasPath = "XMLSchemas";
      const string KDCSPath = "DCS";
      const string KFunctionalityBackupPath = "Functionality Backups";
      const string KLauncherPath = "Launcher";
      const string KCountryPhoneCodesPath = "International Phone Codes";
      const string KTempBackupsPath = "TempBackup";

    public static string CombineFullPath(string directoryName, string fileName)
    {
      return System.IO.Path.Combine(directoryName, fileName);
    }

    public static string EnsureEndingBackSlash(string path)
    {
      // Only a backslash counts as a terminator here, though RemoveEndingBackSlash strips both
      // slash kinds.
      if (path.EndsWith(@"\") == false)
      {
        path = path + @"\";
      }
      return path;
    }

    public static string RemoveEndingBackSlash(string path)
    {
      // Removes every trailing separator: "C:\App\\" and "C:\App/" both give "C:\App".
      return path.TrimEnd('\\', '/');
    }    

    public static string GetApplicationName()
    {
      // Uses the entry assembly, so the result is the host executable's file name, such as
      // "App.exe", not this library's.
      return Path.GetFileName(Assembly.GetEntryAssembly().Location);
    }

    public static string GetApplicationPath()
    {
      // GetDirectoryName drops the trailing separator, so the backslash is added back:
      // "C:\App\App.exe" gives "C:\App\".
      return EnsureEndingBackSlash(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
    }

    public static string GetLogsPath()
    {
      // GetApplicationPath already ends in a backslash, so plain concatenation works: "C:\App\"
      // gives "C:\App\Logs\".
      return EnsureEndingBackSlash(GetApplicationPath() + KLogPath);
    }

    public static string GetXMLSchemasPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KXMLSchemasPath);
    }

    public static string GetDCSPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KDCSPath);
    }

    public static string GetCountryPhoneCodesPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KCountryPhoneCodesPath);
    }

    public static string GetFunctionalityBackupPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KFunctionalityBackupPath);
    }

    public static string GetLauncherPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KLauncherPath);
    }

    public static string GetLanguagesPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KLanguagesPath);
    }

    public static string GetLicensesPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KLicensesPath);
    }

    public static string GetThemeThumbnailsPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KThemeThumbnailsPath);
    }

    public static string GetTempPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KTempPath);
    }

    public static string GetDBScriptsPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KDBScripts);
    }

    public static string GetTempBackupsPath()
    {
      return EnsureEndingBackSlash(GetApplicationPath() + KTempBackupsPath);
    }
  }
}
