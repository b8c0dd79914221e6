/*
 * Exception type with no fields, properties or constructors of its own.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ReadingHeader_Exception : Exception
    {
    }
}
