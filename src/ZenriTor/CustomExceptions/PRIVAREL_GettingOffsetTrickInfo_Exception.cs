/*
 * Exception type with no added members, distinguished only by type.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_GettingOffsetTrickInfo_Exception : Exception
    {
    }
}
