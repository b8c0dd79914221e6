/*
 * Request data for a new system, made of an AccessToken, an IDInstallation and three nested
 * objects: a NewSystemInformationSO, a NewSystemCustomerInformationSO and a TokenKeySO.
 */
using OnlineSOs.Misc.Systems;
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class CreateSystemServerMessage
    {
        /// <summary>
        /// All three nested objects are created up front, so a caller can fill in their members
        /// without a null check; AccessToken is left null and IDInstallation zero.
        /// </summary>
        public CreateSystemServerMessage()
        {
            this._NewSystemInformation = new NewSystemInformationSO();
            this._CustomerInformation = new NewSystemCustomerInformationSO();
            this._TokenKey = new TokenKeySO();
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public TokenKeySO TokenKey { get => _TokenKey; set => _TokenKey = value; }

        private NewSystemInformationSO _NewSystemInformation;
        private NewSystemCustomerInformationSO _CustomerInformation;
        private TokenKeySO _TokenKey;

        /// <summary>
        /// [DataMember] sits on these properties, so the data travels under the property names and
        /// not under the private backing fields.
        /// </summary>
        [DataMember] public NewSystemInformationSO NewSystemInformation { get => _NewSystemInformation; set => _NewSystemInformation = value; }
        [DataMember] public NewSystemCustomerInformationSO CustomerInformation { get => _CustomerInformation; set => _CustomerInformation = value; }
    }
}
