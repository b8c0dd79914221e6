/*
 * Exception recording an integer section ID, set by the constructor and still publicly settable
 * afterwards.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_DecodingSection_Exception : Exception
    {
        public PRIVAREL_DecodingSection_Exception(int sectionID)
        {
            SectionID = sectionID;
        }

        public int SectionID { get; set; }
    }
}
