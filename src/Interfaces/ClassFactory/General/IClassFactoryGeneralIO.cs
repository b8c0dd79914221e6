/*
 * Groups storage creation with separate sub-factories for folders and files, exposed through the
 * Folders and Files properties.
 */
using Interfaces.ClassFactory.General.IOParts;
using Interfaces.IO;

namespace Interfaces.ClassFactory.General
{
    public interface IClassFactoryGeneralIO
    {
        IStorage GenerateStorage();

        IClassFactoryGeneralIOFolders Folders { get; }
        IClassFactoryGeneralIOFiles Files { get; }
    }
}
