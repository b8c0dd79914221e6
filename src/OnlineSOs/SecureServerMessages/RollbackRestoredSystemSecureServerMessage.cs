/*
 * Names a restore request by ID and the company code it belongs to, with no token key or session
 * data.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class RollbackRestoredSystemSecureServerMessage
    {
        public RollbackRestoredSystemSecureServerMessage()
        {
        }

        /// <summary>
        /// Assigns both values, whereas the parameterless constructor leaves IDRestoreRequest at 0.
        /// </summary>
        public RollbackRestoredSystemSecureServerMessage(int idRestoreRequest,AACompanyCodeSO aaCompanyCode)
        {
            this.IDRestoreRequest = idRestoreRequest;
            this.AACompanyCode = aaCompanyCode;
        }

        [DataMember]
        public int IDRestoreRequest { get; set; }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }
    }
}
