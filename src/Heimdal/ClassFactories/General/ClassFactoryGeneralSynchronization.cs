/*
 * Resolves the dispatcher abstraction from the container each time it is requested.
 */
using DesktopLibrary;
using Interfaces.ClassFactory.General;
using Interfaces.Misc;
using IoCContainer;

namespace Heimdal.ClassFactories.General
{
    public class ClassFactoryGeneralSynchronization : IClassFactoryGeneralSynchronization
    {
        public IDispatcher GenerateDispatcher() => 
            IoC.Resolve<IDispatcher>();
    }
}
