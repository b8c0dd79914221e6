/*
 * Asks for a new system to be created inside an installation. It adds a token key, the
 * installation id, a CYMENEX string, new-system and customer information, and a PIN-code flag to
 * the members it inherits from SecureServerMessageWithSessionInfo. Two constructors let callers
 * build it empty and fill it later, or pass everything at once.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.Systems;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class CreateSystemSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        [DataMember]
        public NewSystemInformationSO NewSystemInformation { get; set; }

        [DataMember]
        public NewSystemCustomerInformationSO CustomerInformation { get; set; }

        [DataMember]
        public bool UseIDCardPINCodes { get; set; }

        /// <summary>
        /// Leaves every member at its default: the references are null, IDInstallation is zero and
        /// UseIDCardPINCodes is false.
        /// </summary>
        public CreateSystemSecureServerMessage()
        {
        }

        /// <summary>
        /// Copies all six arguments with no checks, so null objects or an empty CYMENEX are
        /// accepted. The object arguments are stored by reference, so changes the caller makes to
        /// them afterward show up in the message.
        /// </summary>
        public CreateSystemSecureServerMessage(TokenKeySO tokenKey, int idInstallation, string cymenex, NewSystemInformationSO newSystemInformation,
            NewSystemCustomerInformationSO customerInformation, bool useIDCardPINCodes)
        {
            TokenKey = tokenKey;
            IDInstallation = idInstallation;
            CYMENEX = cymenex;
            NewSystemInformation = newSystemInformation;
            CustomerInformation = customerInformation;
            UseIDCardPINCodes = useIDCardPINCodes;
        }
    }
}
