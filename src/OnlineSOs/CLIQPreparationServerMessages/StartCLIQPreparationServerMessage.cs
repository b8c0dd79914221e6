using OnlineSOs.CLIQPreparationTypes;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.CLIQPreparationServerMessages
{
    /// <summary>
    /// A class that encapsulates a message from a CLIQ preparation client to a CLIQ preparation server to start the CLIQ preparation session.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class StartCLIQPreparationServerMessage
    {
        /// <summary>
        /// AAcode of the PD that is programming the CLIQ component.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AACompanyCodeSO AACompanyCode
        {
            get;
            set;
        }

        /// <summary>
        /// Type of CLIQ preparation element programed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CLIQPreparationElementTypeSO ElementType
        {
            get;
            set;
        }

        /// <summary>
        /// CLIQ marking programed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CLIQElementMarking
        {
            get;
            set;
        }
    }
}
