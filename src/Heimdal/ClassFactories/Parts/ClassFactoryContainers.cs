/*
 * Both properties resolve from the IoC container on every read, so nothing is cached in this
 * object.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using IoCContainer;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryContainers : IClassFactoryContainers
    {
        public IClassFactoryDataContainers DataContainers => IoC.Resolve<IClassFactoryDataContainers>();
        public IClassFactoryEntityContainers EntityContainers => IoC.Resolve<IClassFactoryEntityContainers>();
    }
}
