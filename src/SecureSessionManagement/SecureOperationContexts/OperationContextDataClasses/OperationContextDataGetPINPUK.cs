using CLIQAPIUtils.DataProtection;
using OnlineSOs.Entities.SubEntities.CLIQ;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Specific data for operation context for pin/puk retrieval.
    /// </summary>
    public class OperationContextDataGetPINPUK
    {
        private int     _IDAAKey;
        private int _Group;
        private int _ID;
        private CLIQFCodeSO _FCode;
        /// <summary>
        /// PIN and PUK start as empty protected buffers, so an empty value means nothing has been
        /// retrieved yet. The setters can replace them, including with null.
        /// </summary>
        private CLIQAPIProtectedBytes _PIN = new CLIQAPIProtectedBytes(new byte[0]);
        private CLIQAPIProtectedBytes _PUK = new CLIQAPIProtectedBytes(new byte[0]);

        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataGetPINPUK(int idAAKey, int id, int group, CLIQFCodeSO fcode)
        {
            _IDAAKey = idAAKey;
            _Group = group;
            _ID = id;
            _FCode = fcode;
        }

        /// <summary>
        /// Container for IDAAKey
        /// </summary>
        public int IDAAKey
        {
            get { return _IDAAKey;  }
        }

        /// <summary>
        /// Container for Group
        /// </summary>
        public int Group
        {
            get { return _Group; }
        }

        /// <summary>
        /// Container for Id
        /// </summary>
        public int ID
        {
            get { return _ID; }
        }

        /// <summary>
        /// Container for FCode
        /// </summary>
        public CLIQFCodeSO FCode
        {
            get { return _FCode; }
        }

        /// <summary>
        /// Container for PIN
        /// </summary>
        public CLIQAPIProtectedBytes PIN
        {
            get { return _PIN; }
            set { _PIN = value; }
        }

        /// <summary>
        /// Container for PUK
        /// </summary>
        public CLIQAPIProtectedBytes PUK
        {
            get { return _PUK; }
            set { _PUK = value; }
        }
    }
}
