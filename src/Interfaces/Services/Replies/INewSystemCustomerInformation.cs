/*
 * Collects the customer details for a new system: display name, email, mobile phone with a
 * separate prefix, a private-end-user flag and a postal address. The country is held both as a
 * name and as a code.
 */
namespace Interfaces.Services.Replies
{
    public interface INewSystemCustomerInformation
    {
        string DisplayName { get; set; }

        string Email { get; set; }

        string MobilePhone { get; set; }

        string PrefixPhone { get; set; }

        bool PrivateEndUser { get; set; }

        string Address1 { get; set; }

        string Address2 { get; set; }

        string City { get; set; }

        string ZipCode { get; set; }

        string State { get; set; }

        string Country { get; set; }

        string CountryCode { get; set; }
    }
}
