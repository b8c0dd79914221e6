/*
 * Exception storing a PRIVAREL_SectionType value from its constructor in a SectionType property
 * that has a public setter as well.
 */
using ZenriTor.Types;
using System;

namespace ZenriTor.CustomExceptions.Sections
{
    public class PRIVAREL_WritingSection_Exception : Exception
    {
        public PRIVAREL_WritingSection_Exception(PRIVAREL_SectionType sectionType)
        {
            SectionType = sectionType;
        }

        public PRIVAREL_SectionType SectionType { get; set; }
    }
}
