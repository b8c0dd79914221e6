using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// Configuration for CYMENEX generation and last generated counter. Used by the b2b server only
    /// </summary>
    [DataContract]
    public class SystemCYMENEXGeneratorSO
    {
        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public int ID;

        /// <summary>
        /// Prefix string used in the manufacturing key code
        /// </summary>
        [DataMember]
        public string Prefix;

        /// <summary>
        /// Total Number of digits used by the counter in the manufacturing key code.
        /// Counter value is inserter in the right and left side will be filled with '0'
        /// </summary>
        [DataMember]
        public int NumDigits;

        /// <summary>
        /// Counter configured to start from. This value will be used only if not MKSs are available in the database.
        /// </summary>
        [DataMember]
        public long StartingCounter;

        /// <summary>
        /// Last counter generated
        /// </summary>
        [DataMember]
        public long CurrentCounter;

        /// <summary>
        /// Company Code. 
        /// This is the AAoffice company code but different from the company code used at start of CYMENEX codes.
        /// This is the company code pre-programmed on AAoffice smart chips. 
        /// </summary>
        [DataMember]
        public AACompanyCodeSO CompanyCode;

        /// <summary>
        /// Entire database record version stamp
        /// </summary>
        [DataMember]
        public int RecordVersion { get; set; }
    }
}
