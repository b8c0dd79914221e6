/*
 * Maps customers between the ICustomer model and CustomerSO, and turns a customer search reply
 * into model search results. The outbound direction copies fields as they are. The inbound
 * direction passes the email through ValidateCustomerEmail, so a malformed address throws instead
 * of producing a customer. Addresses go through MiscSOConversions in both directions.
 */
using CustomExceptions.Entities.Customers;
using Interfaces.Entities.General;
using Interfaces.Services.Replies;
using OnlineSOs.Entities;
using OnlineSOs.Misc.Customers;
using OnlineSOUtils.Utils;

namespace OnlineSOUtils.Conversions
{
    public static class CustomerSOConversions
    {
        public static CustomerSO CustomerToCustomerSO(ICustomer customer)
        {
            return new CustomerSO
            {
                ID = customer.ID,
                CustomerID = customer.CustomerID,
                DisplayName = customer.DisplayName,
                Email = customer.Email,
                MobilePhone = customer.MobilePhone,
                DCS_ID = customer.DCS_ID,
                PrivateEndUser = customer.PrivateEndUser,
                Address = MiscSOConversions.AddressToAddressSo(customer.Address),
                PrefixPhone = customer.PrefixPhone,
                RecordVersion = customer.RecordVersion
            };
        }

        public static ICustomer CustomerSOToCustomer(CustomerSO cutomerSO)
        {
            ICustomer customer = new DataModel.General.Customer();
            customer.ID = cutomerSO.ID;
            customer.CustomerID = cutomerSO.CustomerID;
            customer.DisplayName = cutomerSO.DisplayName;
            // Validation runs while the fields are being assigned. A bad email throws
            // CustomerEmailNotValidException, and the partly built customer is dropped.
            customer.Email = ValidateCustomerEmail(cutomerSO.Email);
            customer.MobilePhone = cutomerSO.MobilePhone;
            customer.DCS_ID = cutomerSO.DCS_ID;
            customer.PrivateEndUser = cutomerSO.PrivateEndUser;
            customer.Address = MiscSOConversions.AddressSOToAddress(cutomerSO.Address);
            customer.PrefixPhone = cutomerSO.PrefixPhone;
            customer.RecordVersion = cutomerSO.RecordVersion;
            return customer;
        }

        /// <summary>
        /// Copies Filter, then each result entry in list order. Entries are added to the Results
        /// list that the SearchCustomerResults constructor is expected to create. An empty Results
        /// list from the service gives an empty model list.
        /// </summary>
        public static ISearchCustomerResults SearchCustomerResultsSOToSearchCustomerResults(SearchCustomerResultsSO searchResultsSO)
        {
            ISearchCustomerResults result = new DataModel.Customers.SearchCustomerResults();
            result.Filter = searchResultsSO.Filter;
            int count = searchResultsSO.Results.Count;
            for (int i = 0; i < count; i++)
            {
                ISearchCustomerResult customerResult = new DataModel.Customers.SearchCustomerResult();
                customerResult.CustomerNumber = searchResultsSO.Results[i].CustomerNumber;
                customerResult.DisplayName = searchResultsSO.Results[i].DisplayName;
                customerResult.Email = searchResultsSO.Results[i].Email;
                customerResult.CYMENEX = searchResultsSO.Results[i].CYMENEX;
                customerResult.ID = searchResultsSO.Results[i].ID;
                result.Results.Add(customerResult);
            }
            return result;
        }

        /// <summary>
        /// A null or empty email is returned unchanged without a check, so "" comes back as "".
        /// Only a non-empty string is tested by the EmailValidator singleton.
        /// </summary>
        private static string ValidateCustomerEmail(string email)
        {
            if (!string.IsNullOrEmpty(email) && !EmailValidator.getInstance().isValid(email))
            {
                throw new CustomerEmailNotValidException(email);
            }
            return email;
        }
    }
}
