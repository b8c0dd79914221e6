/*
 * Describes one lock chart cell to refresh: the key and cylinder indices, the new KeyAccessType
 * for that pair, and two further positions, one for keys and one for cylinders. All five values
 * are set by the constructor and remain writable through their properties.
 */
using Interfaces.Managers;
using Types.Accesses;

namespace Messages.KeyAccesses
{
    public class RefreshElectronicKeyAccessLockchartMessage : IMessageBase
    {
        private int _KeyIndex;
        private int _CylinderIndex;
        private KeyAccessType _NewAccess;
        /// <summary>
        /// Kept apart from KeyIndex and CylinderIndex, so a sender supplies both an index and a
        /// position for each axis. The constructor does not derive one from the other.
        /// </summary>
        private int _KeysPosition;
        private int _CylsPosition;

        public RefreshElectronicKeyAccessLockchartMessage(int keyIndex, int cylinderIndex, KeyAccessType newAccess, int keysPosition, int cylsPosition)
        {
            _KeyIndex = keyIndex;
            _CylinderIndex = cylinderIndex;
            _NewAccess = newAccess;
            _KeysPosition = keysPosition;
            _CylsPosition = cylsPosition;
        }

        #region public properties

        public int KeyIndex
        {
            get { return _KeyIndex; }
            set { _KeyIndex = value; }
        }

        public int CylinderIndex
        {
            get { return _CylinderIndex; }
            set { _CylinderIndex = value; }
        }

        public KeyAccessType NewAccess
        {
            get { return _NewAccess; }
            set { _NewAccess = value; }
        }

        public int KeysPosition
        {
            get { return _KeysPosition; }
            set { _KeysPosition = value; }
        }

        public int CylsPosition
        {
            get { return _CylsPosition; }
            set { _CylsPosition = value; }
        }

        #endregion
    }
}
