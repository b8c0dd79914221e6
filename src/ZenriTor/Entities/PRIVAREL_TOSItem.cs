/*
 * Holds one target system entry filled by PRIVAREL_TOS.FillTOSInfo: ID, version, offset and length
 * as integers, plus two raw byte arrays.
 */
using System;

namespace ZenriTor.Entities
{
    public class PRIVAREL_TOSItem
    {
        public Int32 SystemID { get; set; }
        public Byte[] SystemSUID { get; set; }
        public int SystemVersion { get; set; }
        public Byte[] SystemIDText { get; set; }
        public int SystemOffset { get; set; }
        public int SystemLength { get; set; }

        public PRIVAREL_TOSItem() { }
    }
}
