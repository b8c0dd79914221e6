/*
 * Resolves any requested data container type from the shared IoC container and returns it
 * directly.
 */
using Interfaces.ClassFactory.Parts;

namespace Heimdal.ClassFactories.Parts.Containers
{
    public class ClassFactoryDataContainers : IClassFactoryDataContainers
    {
        public TDataContainer ResolveDataContainer<TDataContainer>()
        {
            return IoCContainer.IoC.Resolve<TDataContainer>();
        }
    }
}
