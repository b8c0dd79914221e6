/*
 * Exception recording an integer position in the section list, passed to the constructor and
 * settable later through SectionPos.
 */
using ZenriTor.Types;
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_SectionNotInSectionList : Exception
    {
        public PRIVAREL_SectionNotInSectionList(int sectionPos)
        {
            SectionPos = sectionPos;
        }

        public int SectionPos { get; set; }
    }
}
