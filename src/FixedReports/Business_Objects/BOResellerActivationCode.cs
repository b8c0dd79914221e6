/*
 * Returns the reseller item for an activation code report, built from the reseller of the current
 * installation in the application context. It returns null when there is no reseller. Although the
 * method is named GetCustomerActivationCode, it reads only the reseller's activation code, display
 * name, email and mobile phone.
 */
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using FixedReports.Object_Data_Sources;

namespace FixedReports.Business_Objects
{
	public class BOResellerActivationCode
	{
		public static IClassFactory ClassFactory;

		public BOResellerActivationCode()
		{
		}

		public ODSResellerActivationCodeItem GetCustomerActivationCode() {

			Interfaces.Entities.General.IReseller reseller = ClassFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallation.Reseller;

			// With no reseller, the caller gets null rather than an empty item.
			if (reseller != null)
            {
                return new ODSResellerActivationCodeItem
                {
                    ActivationCode = reseller.ActivationCode,
                    Name = reseller.DisplayName,
                    Email = reseller.Email,
                    MobilePhone = reseller.MobilePhone
                };

            }

			return null;
		}
	}
}
