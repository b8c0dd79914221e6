/*
 * Builds an IFile from an untyped file object and a file name.
 */
using Interfaces.IO;

namespace Interfaces.ClassFactory.General.IOParts
{
    public interface IClassFactoryGeneralIOFiles
    {
        IFile GenerateIFile(object file, string filename);
    }
}
