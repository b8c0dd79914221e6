/*
 * Exception recording which PRIVAREL_SectionType was involved, in a SectionType property that its
 * sole constructor fills and callers may reassign.
 */
using ZenriTor.Types;
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_AddingSectionToTheSectionList_Exception : Exception
    {
        public PRIVAREL_AddingSectionToTheSectionList_Exception(PRIVAREL_SectionType sectionType)
        {
            SectionType = sectionType;
        }

        public PRIVAREL_SectionType SectionType { get; set; }
    }
}
