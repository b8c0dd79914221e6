using System;
using ZenriTor.Types;

namespace ZenriTor.CustomExceptions.Sections
{
    /// <summary>
    /// Raised when reading a backwards-compatibility section fails. It uses the separate BackComp
    /// section type enum, not PRIVAREL_SectionType.
    /// </summary>
    public class PRIVAREL_ReadingBackwardsCompatibilitySection_Exception : Exception
    {
        public PRIVAREL_ReadingBackwardsCompatibilitySection_Exception(PRIVAREL_BackComp_SectionType sectionType)
        {
            SectionType = sectionType;
        }

        public PRIVAREL_BackComp_SectionType SectionType { get; set; }
    }
}
