/*
 * Builds an IFolder from an existing IFolder and a folder name.
 */
using Interfaces.IO;

namespace Interfaces.ClassFactory.General.IOParts
{
    public interface IClassFactoryGeneralIOFolders
    {
        IFolder GenerateIFolder(IFolder folder, string folderName);
    }
}
