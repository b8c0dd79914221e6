/*
 * Holds the reseller's contact and identification fields as settable strings; the mobile phone
 * number and its prefix are kept in separate properties.
 */
namespace Interfaces.Services.Installations
{
    public interface ICreateNewInstallationResellerInformation
    {
        string Name { get; set; }

        string MobilePhone { get; set; }

        string MobilePhonePrefix { get; set; }

        string Email { get; set; }

        string CountryCode { get; set; }

        string ResellerNumber { get; set; }
    }
}
