/*
 * Exception holding a section as a plain object, so a value of any type, or null, can be passed
 * in; only the constructor sets it initially, and the public setter can replace it afterwards.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_SectionClassName_Exception : Exception
    {
        private object _Section;

        public PRIVAREL_SectionClassName_Exception(object section)
        {
            _Section = section;
        }

        public object Section
        {
            get
            {
                return _Section;
            }

            set
            {
                _Section = value;
            }
        }
    }
}
