/*
 * Holds three unsigned fields, one byte wide and two 16 bits wide, with no logic.
 */
using System;

namespace ZenriTor.Entities
{
    public class PRIVAREL_MAC
    {
        public Byte Mac1 { get; set; }
        public UInt16 Mac2 { get; set; }
        public UInt16 Mac3 { get; set; }

        public PRIVAREL_MAC()
        {
        }
    }
}
