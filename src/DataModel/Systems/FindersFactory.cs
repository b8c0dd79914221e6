/*
 * Builds lookup delegates that the System entity uses to load its installation, customer, branding
 * code and systems by key. Each parameterless method resolves its service once, when the delegate
 * is built, through the static ClassFactory of the System class in this namespace, so that
 * property must be set first. The returned closure then calls the service on each lookup. Each
 * overload that takes an already loaded entity wraps that delegate, answering from the entity when
 * the key matches and otherwise passing the lookup to the service.
 */
using System;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Optional.Unsafe;
using System.Threading.Tasks;
using Optional;

namespace DataModel.Systems
{
    public static class FindersFactory
    {
        public static Func<int, int, ISystem> CreateSystemFinder()
        {
            var service = System.ClassFactory.Managers.ServiceManager().GetService<ISystemsService>();
            return (idInstallation, idSystem) => service.GetSystemByID(idInstallation, idSystem);
        }

        public static Func<int, IInstallation> CreateInstallationFinder()
        {
            var installationService = System.ClassFactory.Managers.ServiceManager().GetService<IInstallationService>();
            return i => installationService.GetInstallationByID(i);
        }

        public static Func<int, IInstallation> CreateInstallationFinder(IInstallation installation)
        {
            Func<int, IInstallation> innerFinder = CreateInstallationFinder();
            // The key is compared on each call, so a lookup of the given installation's ID never
            // reaches the service, while any other ID does.
            return i => i == installation.ID ? installation : innerFinder(i);
        }

        public static Func<int, Task<ICustomer>> CreateCustomerFinder(Option<ICustomer> customer)
        {
            // Mapping a None customer gives false, so with no customer every lookup goes to the
            // service. Example: with customer ID 7, i = 7 returns an already completed task
            // holding that customer, and i = 8 calls the service.
            Func<int, Task<ICustomer>> innerFinder = CreateCustomerFinder();
            return i => customer
                            .Map(c => c.ID == i).ValueOrDefault()
                                ? Task.FromResult(customer.ValueOrDefault())
                                : innerFinder(i);
        }

        public static Func<int, Task<ICustomer>> CreateCustomerFinder()
        {
            var service = System.ClassFactory.Managers.ServiceManager().GetService<ICustomersService>();
            return i => service.GetCustomerByIDAsync(i);
        }

        public static Func<int, IBrandingCode> CreateBrandingCodeFinder(IBrandingCode code)
        {
            Func<int, IBrandingCode> innerFinder = CreateBrandingCodeFinder();
            return i => code.Code == i
                            ? code
                            : innerFinder(i);
        }

        public static Func<int, IBrandingCode> CreateBrandingCodeFinder()
        {
            var service = System.ClassFactory.Managers.ServiceManager().GetService<IBrandingCodesService>();
            return i => service.GetBrandingCodeByCode(i);
        }

        public static Func<int, int, ISystem> CreateSystemFinder(ISystem system)
        {
            Func<int, int, ISystem> innerFinder = CreateSystemFinder();
            return (idInstallation, idSystem) =>
            {
                // A null system makes system?.ID null, which never equals an int, so the lookup
                // falls through. Both IDs must match: a system with ID 3 in installation 1 is not
                // returned for (2, 3).
                if (system?.ID == idSystem && system.Ref_IDInstallation == idInstallation)
                    return system;
                return innerFinder(idInstallation, idSystem);
            };
        }
    }
}
