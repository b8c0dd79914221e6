/*
 * Reply holding an operation, an id, a list of command byte arrays, a status byte, a done flag, a
 * result code, a data array and an error code, each behind a property over a private field. Three
 * constructors build error replies that set Done to true only when given an error code and leave
 * ResultCode at -1. The last constructor builds a reply from explicit values and forces ErrorCode
 * to 0.
 */
using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.SecureServerMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerReplies
{
    [DataContract]
    public class MulticommandSecureServerReply
    {
        /// <summary>
        /// The initializers set ID to "", ResultCode to -1 and Data to an empty array for every
        /// constructor. DataContractSerializer does not run them when it creates an instance, so
        /// these defaults hold only for objects built in code.
        /// </summary>
        private MulticommandOperation _Operation;
        private string _ID = "";
        private List<byte[]> _Commands;
        private byte _Status;
        private bool _Done;
        private int _ResultCode = -1;
        private byte[] _Data = new byte[] { };
        private int _ErrorCode;

        public MulticommandSecureServerReply()
        {
            _Commands = new List<byte[]>();
        }

        /// <summary>
        /// Error reply with no message context: Operation and Status keep their defaults, and
        /// Commands is a new empty list.
        /// </summary>
        public MulticommandSecureServerReply(int errorCode)
        {
            _Commands = new List<byte[]>();
            _ErrorCode = errorCode;
            _Done = true;
        }

        /// <summary>
        /// Copies ID and Status from the given message. A null secureServerMessage throws when its
        /// ID is read.
        /// </summary>
        public MulticommandSecureServerReply(MulticommandSecureServerMessage secureServerMessage, int errorCode)
        {
            _Commands = new List<byte[]>();
            _ID = secureServerMessage.ID;
            _Status = secureServerMessage.Status;
            _ErrorCode = errorCode;
            _Done = true;
        }

        /// <summary>
        /// Sets ErrorCode to 0 and stores commands by reference. Data is not a parameter, so it
        /// keeps the empty array from its initializer.
        /// </summary>
        public MulticommandSecureServerReply(MulticommandOperation operation, string id, List<byte[]> commands, byte status, bool done, int resultCode)
        {
            _Operation = operation;
            _ID = id;
            _Commands = commands;
            _Status = status;
            _Done = done;
            _ResultCode = resultCode;
            _ErrorCode = 0;
        }

        [DataMember]
        public MulticommandOperation Operation { get { return _Operation; } set { _Operation = value; } }
        [DataMember]
        public string ID { get { return _ID; } set { _ID = value; } }
        [DataMember]
        public List<byte[]> Commands { get { return _Commands; } set { _Commands = value; } }
        [DataMember]
        public byte Status { get { return _Status; } set { _Status = value; } }
        [DataMember]
        public bool Done { get { return _Done; } set { _Done = value; } }
        [DataMember]
        public int ResultCode { get { return _ResultCode; } set { _ResultCode = value; } }
        [DataMember]
        public byte[] Data { get { return _Data; } set { _Data = value; } }
        [DataMember]
        public int ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }
    }
}
