/*
 * Builds a folder path and resolves an IFolder for it.
 */
using DesktopLibrary.IO;
using Interfaces.ClassFactory.General.IOParts;
using Interfaces.IO;
using IoCContainer;

namespace Heimdal.ClassFactories.General.IOParts
{
    public class ClassFactoryGeneralIOFolders : IClassFactoryGeneralIOFolders
    {
        public IFolder GenerateIFolder(IFolder folder, string folderName)
        {
            var path = "";
            // A null parent makes the name itself the path, with no trailing backslash; otherwise
            // the name is appended directly to the parent's FolderPath, so C:\Data\ plus Logs
            // gives C:\Data\Logs\, and the parent must be a FolderDesktop or the cast throws.
            if (folder == null) path = folderName;
            else path = PathDesktop.EnsureEndingBackSlash(((FolderDesktop)folder).FolderPath + folderName);
            return IoC.Resolve<IFolder>(new IoCParameterData("folderPath", path));
        }
    }
}
