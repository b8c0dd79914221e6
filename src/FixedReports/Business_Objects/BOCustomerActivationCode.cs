/*
 * Produces the one data item for a customer activation code report from the active opened system
 * in the application context. It returns null when there is no system or when the system has no
 * activation code random part. Otherwise it copies the code, the system's customer number, and the
 * customer's name, contact and address fields into an ODSCustomerActivationCodeItem. ClassFactory
 * must be assigned first.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using Optional.Unsafe;
using FixedReports.Object_Data_Sources;

namespace FixedReports.Business_Objects
{
	public class BOCustomerActivationCode
	{
		public static IClassFactory ClassFactory;

		public BOCustomerActivationCode()
		{
		}

		public ODSCustomerActivationCodeItem GetCustomerActivationCode() {

			Interfaces.Entities.Systems.ISystem system = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem.System;

			if (system == null) {
				return null;
			}

			// A null or empty random part gives null, the same result as having no system at all.
			if (string.IsNullOrEmpty(system.ActivationCodeRandomPart)) {
				return null;
			}

            var result = new ODSCustomerActivationCodeItem {ActivationCode = system.ActivationCodeRandomPart};

		    // Optional.Unsafe's ValueOrFailure throws when Customer holds no value, so a system
		    // that has a code but no customer throws here instead of returning null.
		    Interfaces.Entities.General.ICustomer customer = system.Customer.ValueOrFailure();

            result.Number = system.CustomerNumber;
            result.Name = customer.DisplayName;
            result.Email = customer.Email;
            result.MobilePhone = customer.MobilePhone;
            result.Address1 = customer.Address.Address1;
            result.Address2 = customer.Address.Address2;
            result.City = customer.Address.City;
            result.Country = customer.Address.Country;
            result.State = customer.Address.State;
            result.ZipCode = customer.Address.ZipCode;

		    return result;
		}
	}
}
