/*
 * Resolves any requested entity container type from the shared IoC container, passing no
 * resolution parameters.
 */
using Interfaces.ClassFactory.Parts;

namespace Heimdal.ClassFactories.Parts.Containers
{
    public class ClassFactoryEntityContainers : IClassFactoryEntityContainers
    {
        public TEntityContainer Resolve<TEntityContainer>()
        {
            return IoCContainer.IoC.Resolve<TEntityContainer>();
        }
    }
}
