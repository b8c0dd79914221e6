/*
 * Creates the collection of opened systems and the context for a single system, built from the
 * ISystem and the OpenMethod it is opened with.
 */
using Interfaces.Entities.Systems;
using Interfaces.UI.Systems;

namespace Interfaces.ClassFactory.Services
{
    public interface IClassFactoryServicesApplicationContext
    {
        IOpenedSystemsCollection GenerateOpenedSystemsCollection();
        Interfaces.Services.ISystemContext GenerateSystemContext(ISystem system, Interfaces.Services.OpenMethod openMethod);
    }
}
