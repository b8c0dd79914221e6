/*
 * Serves IO objects from the container: storage is resolved with the container's class factory
 * passed as its classFactory parameter, and the folder and file sub-factories are resolved again
 * on every property read.
 */
using DesktopLibrary.IO;
using Interfaces.ClassFactory.General;
using Interfaces.ClassFactory.General.IOParts;
using Interfaces.IO;
using IoCContainer;

namespace Heimdal.ClassFactories.General
{
    public class ClassFactoryGeneralIO : IClassFactoryGeneralIO
    {
        public IStorage GenerateStorage() => 
            IoC.Resolve<IStorage>(new IoCParameterData("classFactory", IoC.Resolve<Interfaces.ClassFactory.IClassFactory>()));

        public IClassFactoryGeneralIOFolders Folders => 
            IoC.Resolve<IClassFactoryGeneralIOFolders>();

        public IClassFactoryGeneralIOFiles Files =>
            IoC.Resolve<IClassFactoryGeneralIOFiles>();
    }
}
