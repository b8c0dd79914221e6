/*
 * Holds the customer details entered for a new system as plain settable properties, with every
 * string property starting as an empty string and PrivateEndUser starting false.
 */
using Interfaces.Services.Replies;

namespace UIModel.Customer
{
    public class NewSystemCustomerInformation : INewSystemCustomerInformation
    {
        #region CONSTRUCTORS
        /// <summary>
        /// Each string starts empty rather than null, so code reading a field the user never filled
        /// in gets "" until a caller assigns null.
        /// </summary>
        public NewSystemCustomerInformation()
        {
            DisplayName = "";
            Email = "";
            MobilePhone = "";
            PrefixPhone = "";
            PrivateEndUser = false;
            Address1 = "";
            Address2 = "";
            City = "";
            ZipCode = "";
            State = "";
            Country = "";
            CountryCode = "";
        }
        #endregion

        #region PROPERTIES
        public string DisplayName
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }

        public string MobilePhone
        {
            get;
            set;   
        }

        public string PrefixPhone
        {
            get;
            set;  
        }

        /// <summary>
        /// PrivateEndUser is the only non-string field and defaults to false.
        /// </summary>
        public bool PrivateEndUser
        {
            get;
            set;          
        }

        public string Address1
        {
            get;
            set;       
        }

        public string Address2
        {
            get;
            set;         
        }

        public string City
        {
            get;
            set;  
        }

        public string ZipCode
        {
            get;
            set;    
        }

        public string State
        {
            get;
            set;    
        }

        /// <summary>
        /// Country and CountryCode are set independently; nothing here keeps them consistent with
        /// each other.
        /// </summary>
        public string Country
        {
            get;
            set;    
        }

        public string CountryCode
        {
            get;
            set;   
        }
        #endregion

	}
}
