using System;

namespace Interfaces.IO
{
    /// <summary>
    /// Version data for one file; Major, Minor, Build and Revision are the numeric parts of the
    /// version, and Version is the same value as text.
    /// </summary>
    public interface IFileVersion
    {
        //
        // Summary:
        //     Gets the file name of the file that the version information is associated with.
        //
        // Returns:
        //     The name of the file, but not its path.
        string Name { get; }

        //
        // Summary:
        //     Gets the file name of the file that the version information is associated with.
        //
        // Returns:
        //     The name of the file, including its path.
        string FullName { get; }

        //
        // Summary:
        //     Gets the version number of the file.
        //
        // Returns:
        //     The version number of the file.
        string Version { get; }

        //
        // Summary:
        //     Gets a value indicating whether the specified file exists.
        //
        // Returns:
        //     true if the file exists; otherwise, false.
        bool Exists { get; }

        //
        // Summary:
        //     Gets the major part of the version number.
        //
        // Returns:
        //     The major version.
        int Major { get; }

        //
        // Summary:
        //     Gets the minor part of the version number.
        //
        // Returns:
        //     The minor version.
        int Minor { get; }

        //
        // Summary:
        //     Gets the revision part of the version number.
        //
        // Returns:
        //     The revision number.
        int Revision { get; }

        //
        // Summary:
        //     Gets the build part of the version number.
        //
        // Returns:
        //     The build number.
        int Build { get; }

        //
        // Summary:
        //     Gets all copyright notices that apply to the specified file.
        //
        // Returns:
        //     The copyright notices that apply to the specified file.
        string LegalCopyright { get; }

        //
        // Summary:
        //     Gets the comments associated with the file.
        //
        // Returns:
        //     The comments associated with the file.
        string Comments { get; }
    }
}
