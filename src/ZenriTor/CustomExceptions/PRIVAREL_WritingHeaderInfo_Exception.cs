/*
 * Exception with no custom members, distinguished only by its type.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_WritingHeaderInfo_Exception : Exception
    {
    }
}
