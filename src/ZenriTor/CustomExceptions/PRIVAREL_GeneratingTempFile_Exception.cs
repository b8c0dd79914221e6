/*
 * Exception with no fields or constructors of its own beyond the default.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_GeneratingTempFile_Exception : Exception
    {
    }
}
