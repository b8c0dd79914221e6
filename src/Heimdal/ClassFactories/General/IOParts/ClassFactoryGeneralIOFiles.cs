/*
 * Wraps an untyped stream object and its name into an IFile resolved from the container, passing
 * them as the named parameters stream and filename.
 */
using Interfaces.ClassFactory.General.IOParts;
using Interfaces.IO;
using IoCContainer;

namespace Heimdal.ClassFactories.General.IOParts
{
    public class ClassFactoryGeneralIOFiles : IClassFactoryGeneralIOFiles
    {
        public IFile GenerateIFile(object file, string filename) =>
            IoC.Resolve<IFile>(
                new IoCParameterData(
                    new object[]
                    {
                        "stream", file,
                        "filename", filename
                    }));

    }
}
