/*
 * Payload classes for multi-command client data: PIN and PUK bytes, the outcome of PIN code
 * generation, settings for creating a system, login tokens, the systems left out of a transfer,
 * and a publishing request id. Every class except the login class is a data contract whose
 * properties carry [DataMember].
 */
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.UserAuthentication;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.MulticommandClientData
{
    [DataContract]
    public class MulticommandClientDataGetPINPUK
    {
        /// <summary>
        /// Keeps the given arrays themselves rather than copies, so later changes the caller makes
        /// to them show through.
        /// </summary>
        public MulticommandClientDataGetPINPUK(byte[] pin, byte[] puk)
        {
            PIN = pin;
            PUK = puk;
        }

        [DataMember]
        public byte[] PIN { get; set; }
        [DataMember]
        public byte[] PUK { get; set; }
    }

    [DataContract]
    public class MulticommandClientDataGenerateNewPINCodesBatch
    {
        /// <summary>
        /// Defaults to not generated and to an empty email rather than null.
        /// </summary>
        public MulticommandClientDataGenerateNewPINCodesBatch()
        {
            IDCardPINCodesGeneratedAndSent = false;
            CustomerEmail = "";
        }

        public MulticommandClientDataGenerateNewPINCodesBatch(bool idCardPINCodesGeneratedAndSent, string customerEmail)
        {
            IDCardPINCodesGeneratedAndSent = idCardPINCodesGeneratedAndSent;
            CustomerEmail = customerEmail;
        }

        [DataMember]
        public bool IDCardPINCodesGeneratedAndSent { get; set; }
        [DataMember]
        public string CustomerEmail { get; set; }
    }

    [DataContract]
    public class MulticommandClientDataCreateSystem
    {
        /// <summary>
        /// Turns both PIN code flags off and leaves the email empty, matching the defaults of the
        /// parameterless MulticommandClientDataGenerateNewPINCodesBatch constructor.
        /// </summary>
        public MulticommandClientDataCreateSystem(SystemSO system)
        {
            System = system;
            UseIDCardPINCodes = false;
            IDCardPINCodesGeneratedAndSent = false;
            CustomerEmail = "";
        }

        public MulticommandClientDataCreateSystem(SystemSO system, bool useIDCardPINCodes, bool idCardPINCodesGeneratedAndSent, string customerEmail)
        {
            System = system;
            UseIDCardPINCodes = useIDCardPINCodes;
            IDCardPINCodesGeneratedAndSent = idCardPINCodesGeneratedAndSent;
            CustomerEmail = customerEmail;
        }

        [DataMember]
        public SystemSO System { get; set; }
        [DataMember]
        public bool UseIDCardPINCodes { get; set; }
        [DataMember]
        public bool IDCardPINCodesGeneratedAndSent { get; set; }
        [DataMember]
        public string CustomerEmail { get; set; }
    }

    /// <summary>
    /// Unlike its neighbours, this class has no data contract attributes. All four properties start
    /// as null or at the enum default.
    /// </summary>
    public class MulticommandClientDataLogin
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string Username { get; set; }

        public UserAuthenticatedModeSO UserAuthenticatedMode { get; set; }

        public MulticommandClientDataLogin()
        {
        }

    }

    [DataContract]
    public class MulticommandClientDataTransferSystems
    {
        /// <summary>
        /// The list is stored exactly as passed, including null.
        /// </summary>
        public MulticommandClientDataTransferSystems(List<string> systemsNotTransfered)
        {
            SystemsNotTransfered = systemsNotTransfered;
        }

        [DataMember]
        public List<string> SystemsNotTransfered { get; set; }
    }

    [DataContract]
    public class PublishingRequestToWaitForSo
    {
        /// <summary>
        /// This is the class's only member, and it stays 0 until set because no constructor takes
        /// it.
        /// </summary>
        [DataMember]
        public int PublishingRequestId { get; set; }
    }
}
