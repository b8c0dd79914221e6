/*
 * Exception carrying an integer section ID given at construction; the SectionID property stays
 * publicly settable.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_SectionNotDefined : Exception
    {
        public PRIVAREL_SectionNotDefined(int sectionID)
        {
            SectionID = sectionID;
        }

        public int SectionID { get; set; }
    }
}
