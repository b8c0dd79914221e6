using System;

namespace ZenriTor.Entities
{
    /// <summary>
    /// Represents the Target Operating System Section. Contains the information
    /// of the operating systems which can use this PRIVAREL file.
    /// </summary>
    public class PRIVAREL_TOS
    {
        /// <summary>
        /// Grows by one slot for each system read; it starts empty and is never null.
        /// </summary>
        private PRIVAREL_TOSItem[] _TOSItems;

        public PRIVAREL_TOS()
        {
            _TOSItems = new PRIVAREL_TOSItem[0];
        }

        /// <summary>
        /// The number of systems contained in the file
        /// </summary>
        public int NumberOfSystems { get; set; }
        /// <summary>
        /// The items that present for every os target
        /// </summary>
        public PRIVAREL_TOSItem[] TOSItems
        {
            get
            {
                return _TOSItems;
            }
            set
            {
                _TOSItems = value;
            }
        }

        /// <summary>
        /// Clear the TOS information
        /// </summary>
        public void ClearTOS()
        {
            // Replaces the items with an empty array, so a new fill starts from the first slot.
            NumberOfSystems = 0;
            _TOSItems = new PRIVAREL_TOSItem[0];
        }

        /// <summary>
        /// Assigns the TOS information data
        /// </summary>
        /// <param name="tos">Binary information</param>
        public void FillTOSInfo(byte[] tos)
        {
            int pos = 0;
            int auxLength;
            ClearTOS();
            // There is no try/catch here, so a short or malformed buffer throws to the caller,
            // unlike the other Fill methods.
            NumberOfSystems = BitConverter.ToInt32(tos, pos);
            pos += 4;
            // Each item is SystemID, a length-prefixed SUID, SystemVersion, a length-prefixed ID
            // text, then offset and length, all as 4-byte ints.
            for (var i = 1; i <= NumberOfSystems; i++)
            {
                PRIVAREL_TOSItem item = new PRIVAREL_TOSItem();
                item.SystemID = BitConverter.ToInt32(tos, pos);
                pos += 4;
                auxLength = BitConverter.ToInt32(tos, pos);
                pos += 4;
                // Rejects a negative length or one longer than the remaining bytes before
                // allocating.
                if (auxLength < 0 || auxLength > tos.Length - pos)
                    throw new ArgumentOutOfRangeException("tos");
                Byte[] buff = new Byte[auxLength];
                int nowPos = Utils.PRIVAREL_Utilities.CopyArrayIntoArray(tos, pos, ref buff, 0, auxLength);
                item.SystemSUID = buff;
                pos += auxLength;
                item.SystemVersion = BitConverter.ToInt32(tos, pos);
                pos += 4;
                auxLength = BitConverter.ToInt32(tos, pos);
                pos += 4;
                if (auxLength < 0 || auxLength > tos.Length - pos)
                    throw new ArgumentOutOfRangeException("tos");
                Byte[] buff2 = new Byte[auxLength];
                nowPos = Utils.PRIVAREL_Utilities.CopyArrayIntoArray(tos, pos, ref buff2, 0, auxLength);
                item.SystemIDText = buff2;
                pos += auxLength;
                item.SystemOffset = BitConverter.ToInt32(tos, pos);
                pos += 4;
                item.SystemLength = BitConverter.ToInt32(tos, pos);
                pos += 4;
                // Resizing on every item copies the array each time; this cost is quadratic but
                // small for short system lists.
                Array.Resize(ref _TOSItems, _TOSItems.Length + 1);
                _TOSItems[_TOSItems.Length - 1] = item;

            }
        }
    }
}
