/*
 * Holds a multicommand exchange for one company. It carries an ID, the operation, a status byte,
 * an optional data payload and an optional access token. Three lists hold, for each command, a
 * response, a result and an executed flag. Each public property is a data member, and most are
 * backed by private fields whose initializers give ID an empty string and Data an empty array
 * before any constructor body runs. When DataContractSerializer rebuilds the object, constructors
 * and field initializers do not run, so members missing from the payload stay null.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.SecureServer;
using System.Collections.Generic;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class MulticommandSecureServerMessage
    {
        /// <summary>
        /// Creates the three command lists empty so callers can add to them at once. ID starts as
        /// an empty string and Data as an empty array from the field initializers, Status is 0, and
        /// AccessToken keeps its default value.
        /// </summary>
        public MulticommandSecureServerMessage()
        {
            _CommandResponses = new List<byte[]>();
            _CommandResults = new List<int>();
            _CommandsExecuted = new List<bool>();
        }

        /// <summary>
        /// Stores the caller's lists themselves, not copies, so later changes on either side are
        /// shared. Nothing checks that the three lists have the same length. Data keeps its
        /// empty-array initializer.
        /// </summary>
        public MulticommandSecureServerMessage(AACompanyCodeSO aaCompanyCode, string id, MulticommandOperation operation, List<byte[]> commandResponses,
                                               List<int> commandResults, List<bool> commandExecuteds, byte status)
        {
            _AACompanyCode = aaCompanyCode;
            _ID = id;
            _Operation = operation;
            _CommandResponses = commandResponses;
            _CommandResults = commandResults;
            _CommandsExecuted = commandExecuteds;
            _Status = status;
        }
        /// <summary>
        /// Same as the seven-argument overload but also sets Data. Passing null here replaces the
        /// empty-array default with null.
        /// </summary>
        public MulticommandSecureServerMessage(AACompanyCodeSO aaCompanyCode, string id, MulticommandOperation operation, List<byte[]> commandResponses,
                                               List<int> commandResults, List<bool> commandExecuteds, byte status, byte[] data)
        {
            _AACompanyCode = aaCompanyCode;
            _ID = id;
            _Operation = operation;
            _CommandResponses = commandResponses;
            _CommandResults = commandResults;
            _CommandsExecuted = commandExecuteds;
            _Status = status;
            _Data = data;
        }

        /// <summary>
        /// No constructor sets this. It is an Optional.Option&lt;string&gt;, not a nullable string.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Optional.Option<string> AccessToken { get; set; }


        private AACompanyCodeSO _AACompanyCode;
        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompanyCode
        {
            get { return _AACompanyCode; }
            set { _AACompanyCode = value; }
        }

        private string _ID = "";
        [System.Runtime.Serialization.DataMember]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private byte _Status;
        [System.Runtime.Serialization.DataMember]
        public byte Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        private List<byte[]> _CommandResponses;
        [System.Runtime.Serialization.DataMember]
        public List<byte[]> CommandResponses
        {
            get { return _CommandResponses; }
            set { _CommandResponses = value; }
        }

        private List<int> _CommandResults;
        [System.Runtime.Serialization.DataMember]
        public List<int> CommandResults
        {
            get { return _CommandResults; }
            set { _CommandResults = value; }
        }

        private List<bool> _CommandsExecuted;
        [System.Runtime.Serialization.DataMember]
        public List<bool> CommandsExecuted
        {
            get { return _CommandsExecuted; }
            set { _CommandsExecuted = value; }
        }

        private MulticommandOperation _Operation;
        [System.Runtime.Serialization.DataMember]
        public MulticommandOperation Operation
        {
            get { return _Operation; }
            set { _Operation = value; }
        }

        private byte[] _Data = new byte[0];
        [System.Runtime.Serialization.DataMember]
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
    }
}
