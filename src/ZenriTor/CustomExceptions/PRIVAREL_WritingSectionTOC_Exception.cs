using System;

namespace ZenriTor.CustomExceptions
{
    /// <summary>
    /// Exception type with no extra fields, properties or constructors.
    /// </summary>
    public class PRIVAREL_WritingSectionTOC_Exception : Exception
    {
    }
}
