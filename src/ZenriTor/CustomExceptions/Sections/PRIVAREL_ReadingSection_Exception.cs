/*
 * Exception recording the PRIVAREL_SectionType involved; the constructor stores it in SectionType,
 * which remains publicly settable after construction.
 */
using ZenriTor.Types;
using System;

namespace ZenriTor.CustomExceptions.Sections
{
    public class PRIVAREL_ReadingSection_Exception : Exception
    {
        public PRIVAREL_ReadingSection_Exception(PRIVAREL_SectionType sectionType)
        {
            SectionType = sectionType;
        }

        public PRIVAREL_SectionType SectionType { get; set; }
    }
}
