/*
 * Exposes the service sub-factories for customization, users and application context as read-only
 * properties.
 */
namespace Interfaces.ClassFactory.Parts
{
    using Services;

    public interface IClassFactoryServices
    {
        IClassFactoryServicesCustomization Customization { get; }
        IClassFactoryServicesUsers Users { get; }
        IClassFactoryServicesApplicationContext ApplicationContext { get; }
    }
}
