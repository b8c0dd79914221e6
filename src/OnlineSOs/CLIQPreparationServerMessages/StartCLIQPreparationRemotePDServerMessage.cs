using OnlineSOs.AuditEvents.Events;
using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOs.CLIQPreparationTypes;
using OnlineSOs.CLIQPreparationServerMessages;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.CLIQPreparationServerMessages
{
    /// <summary>
    /// A class that encapsulates a message from a CLIQ preparation client to a CLIQ preparation server to start the CLIQ preparation session through a remote PD.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class StartCLIQPreparationRemotePDServerMessage
    {

        /// <summary>
        /// Type of CLIQ preparation element programed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CLIQPreparationElementTypeSO ElementType
        {
            // Unlike the local start message, the marking here is named ElementMarking.
            get;
            set;
        }

        /// <summary>
        /// CLIQ marking programed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElementMarking
        {
            get;
            set;
        }

        /// <summary>
        /// AAcode of the remote PD that is programming the CLIQ component.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AACompanyCodeSO AACompanyCode
        {
            get;
            set;
        }
    }
}
