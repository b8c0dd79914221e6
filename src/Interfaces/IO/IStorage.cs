using Types;


namespace Interfaces.IO
{
    /// <summary>
    /// IStorage
    /// </summary>
    public interface IStorage
    {
        /// <summary>
        /// Return the execution folder
        /// </summary>
        /// <returns></returns>
        IFolder GetExecutionFolder();

        /// <summary>
        /// Returns the execution filename
        /// </summary>
        /// <returns></returns>
        string GetExecutionFilename();

        /// <summary>
        /// Returns the execution version
        /// </summary>
        /// <returns></returns>
        string GetExecutionVersion();

        /// <summary>
        /// Exists the folder Logs
        /// </summary>
        /// <returns></returns>
        bool ExistsLogsFolder();

        /// <summary>
        /// Get the Logs folder
        /// </summary>
        /// <returns></returns>
        IFolder GetLogsFolder();

        /// <summary>
        /// Create the Logs folde
        /// </summary>
        /// <returns></returns>
        IFolder CreateLogsFolder();

        /// <summary>
        /// Delete the Logs folder
        /// </summary>
        void DeleteLogsFolder(bool requireEmpty = false);

        /// <summary>
        /// Same Exists, Get and Create pattern as the other named folders.
        /// </summary>
        bool ExistsThemeThumbnailsFolder();
        IFolder GetThemeThumbnailsFolder();
        IFolder CreateThemeThumbnailsFolder();


        /// <summary>
        /// Check if the application licenses folder exists
        /// </summary>
        bool ExistsLicensesFolder();

        /// <summary>
        /// Get the application Licenses folder
        /// </summary>
        /// <returns></returns>
        IFolder GetLicensesFolder();

        /// <summary>
        /// Creates the Licenses folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder CreateLicensesFolder();

        /// <summary>
        /// Deletes the Licenses folder in the startup path
        /// </summary>
        void DeleteLicensesFolder(bool requireEmpty = false);

        /// <summary>
        /// Check if the application languages folder exists
        /// </summary>
        bool ExistsLanguagesFolder();

        /// <summary>
        /// Get the application Languages folder
        /// </summary>
        /// <returns></returns>
        IFolder GetLanguagesFolder();

        /// <summary>
        /// Creates the Languages folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder CreateLanguagesFolder();

        /// <summary>
        /// Deletes the Languages folder in the startup path
        /// </summary>
        void DeleteLanguagesFolder(bool requireEmpty = false);


        /// <summary>
        /// Check if the application Temp  folder exists
        /// </summary>
        bool ExistsTempFolder();

        /// <summary>
        /// Get the application Temp  folder
        /// </summary>
        /// <returns></returns>
        IFolder GetTempFolder();

        /// <summary>
        /// Creates the Temp  folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder CreateTempFolder();

        /// <summary>
        /// Creates the Temp  folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder CreateTempFolderIfNeeded();

        /// <summary>
        /// Deletes the Temp  folder in the startup path
        /// </summary>
        void DeleteTempFolder(bool requireEmpty = false);

        /// <summary>
        /// Same Exists, Get, Create and Delete pattern as the Logs folder, including the
        /// requireEmpty option.
        /// </summary>
        bool ExistsDBScriptsFolder();
        IFolder GetDBScriptsFolder();
        IFolder CreateDBScriptsFolder();
        void DeleteDBScriptsFolder(bool requireEmpty = false);


        /// <summary>
        /// Check if the application XMLSchemas folder exists
        /// </summary>
        bool ExistsXMLSchemasFolder();

        /// <summary>
        /// Creates the XMLSchemas folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder CreateXMLSchemasFolder();
        
        /// <summary>
        /// Gets the XMLSchemas folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder GetXMLSchemasFolder();

        /// <summary>
        /// Check if the application DCS  folder exists
        /// </summary>
        bool ExistsDCSFolder();

        /// <summary>
        /// Creates the DCS folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder CreateDCSFolder();

        /// <summary>
        /// Gets the DCS folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder GetDCSFolder();

        /// <summary>
        /// Check if the application CountryPhoneCodes folder exists
        /// </summary>
        bool ExistsCountryPhoneCodesFolder();

        /// <summary>
        /// Creates the CountryPhoneCodes folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder CreateCountryPhoneCodesFolder();

        /// <summary>
        /// Gets the CountryPhoneCodes folder in the startup path
        /// </summary>
        /// <returns></returns>
        IFolder GetCountryPhoneCodesFolder();

        /// <summary>
        /// Return the folder of the path
        /// </summary>
        /// <returns></returns>
        IFolder GetFolderFromPath(string folderPath);

        /// <summary>
        /// Return a file from its path
        /// </summary>
        /// <returns></returns>
        IFile GetFileFromPath(string filePath);

        /// <summary>
        /// Indicates if the Functionality folder is created
        /// </summary>
        /// <returns></returns>
        bool ExistsFunctionalityBackupFolder();

        /// <summary>
        /// Creates the Functionality folder
        /// </summary>
        /// <returns></returns>
        IFolder CreateFunctionalityBackupFolder();

        /// <summary>
        /// Gets the Functionality folder
        /// </summary>
        /// <returns></returns>
        IFolder GetFunctionalityBackupFolder();

        /// <summary>
        /// Indicates if the Launcher folder is created
        /// </summary>
        /// <returns></returns>
        bool ExistsLauncherFolder();

        /// <summary>
        /// Creates the Launcher folder
        /// </summary>
        /// <returns></returns>
        IFolder CreateLauncherFolder();

        /// <summary>
        /// Gets the Launcher folder
        /// </summary>
        /// <returns></returns>
        IFolder GetLauncherFolder();

        /// <summary>
        /// copy a file from one folder to another
        /// </summary>
        void CopyFile(IFile fromFile, IFile toFile);

        /// <summary>
        /// Creates a folder /ssubFolders
        /// </summary>
        /// <returns></returns>
        IFolder CreateFolderFromPath(string folderPath);
    }
}
