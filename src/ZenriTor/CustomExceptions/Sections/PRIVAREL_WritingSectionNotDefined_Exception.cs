/*
 * Exception carrying the PRIVAREL_SectionType passed to its only constructor, kept in a
 * SectionType property that callers may still overwrite.
 */
using ZenriTor.Types;
using System;

namespace ZenriTor.CustomExceptions.Sections
{
    public class PRIVAREL_WritingSectionNotDefined_Exception : Exception
    {
        public PRIVAREL_WritingSectionNotDefined_Exception(PRIVAREL_SectionType sectionType)
        {
            SectionType = sectionType;
        }

        public PRIVAREL_SectionType SectionType { get; set; }
    }
}
