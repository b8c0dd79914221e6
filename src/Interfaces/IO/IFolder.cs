using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Interfaces.IO
{
    /// <summary>
    /// A folder on disk; names passed to its members are relative to FolderPath, and GetFolder and
    /// CreateFolder return the subfolder as another IFolder.
    /// </summary>
    public interface IFolder
    {
        /// <summary>
        /// Folder path
        /// </summary>
        string FolderPath { get; }

        /// <summary>
        /// Get the filePath
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        string GetFilePath(string fileName);

        /// <summary>
        /// Get the folder name of the given path
        /// </summary>
        /// <returns></returns>
        string GetFolderName();

        /// <summary>
        /// Return if the folder is empty
        /// </summary>
        /// <returns></returns>
        bool IsEmpty();

        /// <summary>
        /// Get the number of subfolders in the folder
        /// </summary>
        /// <returns></returns>
        uint GetNumFolders();

        /// <summary>
        /// Get the number of files in the folder
        /// </summary>
        /// <returns></returns>
        uint GetNumFiles();

        /// <summary>
        /// Check that a folder exists
        /// </summary>
        /// <param name="folderName"></param>
        /// <returns></returns>
        bool ExistsFolder(string folderName);

        /// <summary>
        /// Gets a folder
        /// </summary>
        /// <param name="folderName"></param>
        /// <returns></returns>
        IFolder GetFolder(string folderName);

        /// <summary>
        /// Gets all the subfolders
        /// </summary>
        /// <returns></returns>
        string[] GetFolders();

        /// <summary>
        /// Creates a new folder
        /// </summary>
        /// <param name="folderName"></param>
        /// <returns></returns>
        IFolder CreateFolder(string folderName);

        /// <summary>
        /// Return date created
        /// </summary>
        /// <returns></returns>
        DateTime GetDateCreated();

        /// <summary>
        /// Return date modified
        /// </summary>
        /// <returns></returns>
        DateTime GetDateModified();

        /// <summary>
        /// Delete a folder
        /// </summary>
        /// <param name="folderName"></param>
        void DeleteFolder(string folderName, bool requireEmpty = false);

        /// <summary>
        /// Check that a file exists
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        bool ExistsFile(string filename);

        /// <summary>
        /// Get a <paramref name="filename"/> from folder
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        IFile GetFile(string filename);

        /// <summary>
        /// Gets the file to read.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        IFile OpenFileToRead(string filename);

        /// <summary>
        /// Gets all the file in the folder and specific pattern
        /// </summary>
        /// <returns></returns>
        string[] GetFiles(string searchPattern);

        /// <summary>
        /// Creates a <paramref name="filename"/> in the folder
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="failIfExists"></param>
        /// <returns></returns>
        IFile CreateFile(string filename, bool failIfExists = true);

        /// <summary>
        /// Delete a <paramref name="filename"/>
        /// </summary>
        /// <param name="filename"></param>
        void DeleteFile(string filename);

        /// <summary>
        /// Find file names with an associated extension
        /// </summary>
        /// <param name="pattern"></param>
        /// <returns></returns>
        List<string> GetFileNamesByExtension(string pattern);

        /// <summary>
        /// Gets the information about associated to the file[filename]
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        IFileProperties GetFileProperties(string filename);

        /// <summary>
        /// Gets the information about associated to the file[filename]
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        Task<IFileProperties> GetFilePropertiesAsync(string filename);

        /// <summary>
        /// Gets the version of a file
        /// </summary>
        IFileVersion GetFileVersion(string filename);

        /// <summary>
        /// Gets the version of a file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        Task<IFileVersion> GetFileVersionAsync(string filename);
    }
}
