/*
 * Bundles the customization, users and application context service factories. They are received
 * once through the constructor, kept in private fields and returned unchanged by get-only
 * properties, so they stay fixed for the life of this object; a null argument is stored as is and
 * only shows up when a caller uses the property.
 */
using Interfaces.ClassFactory.Parts;
using Interfaces.ClassFactory.Services;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryServices : IClassFactoryServices
    {
        IClassFactoryServicesCustomization _Customization;
        IClassFactoryServicesUsers _Users;
        IClassFactoryServicesApplicationContext _ApplicationContext;

        public ClassFactoryServices(IClassFactoryServicesCustomization customization, IClassFactoryServicesUsers users, IClassFactoryServicesApplicationContext applicationContext)
        {
            _Customization = customization;
            _Users = users;
            _ApplicationContext = applicationContext;
        }

        public IClassFactoryServicesCustomization Customization
        {
            get
            {
                return _Customization;
            }
        }

        public IClassFactoryServicesUsers Users
        {
            get
            {
                return _Users;
            }
        }

        public IClassFactoryServicesApplicationContext ApplicationContext
        {
            get { return _ApplicationContext; }
        }
    }
}
