/*
 * Tells the client which operation to run and carries its byte-array commands together with
 * progress fields. The progress fields are a status byte, a done flag, a result code and a data
 * payload. Each public property reads and writes its own backing field with no checks. The four
 * constructors differ only in which fields they fill, so the defaults of the fields they skip
 * matter to readers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Enumerations.SecureServer;

namespace OnlineSOs.Replies.Special
{
    /// <summary>
    /// Secure Server Reply that contains response fields when server requests client to run a operation.
    /// </summary>
    public class MulticommandServerReply
    {
        private MulticommandOperation _Operation;
        private List<byte[]> _Commands;
        private byte _Status;
        private bool _Done;

        /// <summary>
        /// Starts empty rather than null, so a reply built without an id still carries a string.
        /// </summary>
        private String _ID = "";
        /// <summary>
        /// Starts at -1, so a reply from a constructor that takes no result code reads -1 instead
        /// of zero.
        /// </summary>
        private int _ResultCode = -1;

        /// <summary>
        /// Starts as a zero-length array. No constructor sets it, so only the Data setter replaces
        /// it.
        /// </summary>
        private byte[] _Data = new byte[0];

        /// <summary>
        /// Only this constructor and the id/operation/commands ones set the command list. Here it
        /// becomes an empty list, Status is 0, Done is false and ResultCode is -1.
        /// </summary>
        public MulticommandServerReply()
        {
            _Commands = new List<byte[]>();
        }

        /// <summary>
        /// The list reference is stored as passed, so later changes to the caller's list show in
        /// the reply. Done stays false and ResultCode stays -1.
        /// </summary>
        public MulticommandServerReply(String id, MulticommandOperation operation, List<byte[]> commands)
        {
            _ID = id;
            _Operation = operation;
            _Commands = commands;
        }

        /// <summary>
        /// This constructor does not touch _Commands, and that field has no initializer, so
        /// Commands is null on replies built here.
        /// </summary>
        public MulticommandServerReply(String id, MulticommandOperation operation, bool done, int resultCode)
        {
            _ID = id;
            _Operation = operation;
            _Done = done;
            _ResultCode = resultCode;
        }

        /// <summary>
        /// Sets every field except Data, which keeps its empty array.
        /// </summary>
        public MulticommandServerReply(String id, MulticommandOperation operation, List<byte[]> commands, byte status, bool done, int resultCode)
        {
            _ID = id;
            _Operation = operation;
            _Commands = commands;
            _Status = status;
            _Done = done;
            _ResultCode = resultCode;
        }

        [DataMember]
        public String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, and the setter accepts null.
        /// </summary>
        [DataMember]
        public List<byte[]> Commands
        {
            get
            {
                return _Commands;
            }
            set
            {
                _Commands = value;
            }
        }

        [DataMember]
        public byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }

        [DataMember]
        public bool Done
        {
            get
            {
                return _Done;
            }
            set
            {
                _Done = value;
            }
        }

        [DataMember]
        public int ResultCode
        {
            get
            {
                return _ResultCode;
            }
            set
            {
                _ResultCode = value;
            }
        }

        /// <summary>
        /// Hands out the stored array itself, so writing into the returned bytes changes the reply.
        /// </summary>
        [DataMember]
        public byte[] Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        /// <summary>
        /// Indica que operación se quiere realizar.
        /// </summary>
        [DataMember]
        public MulticommandOperation Operation
        {
            get
            {
                return _Operation;
            }
            set
            {
                _Operation = value;
            }
        }
    }
}
