/*
 * Memberless exception with no access modifier, so it is internal to its assembly.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    class PRIVAREL_BadFileMark_Exception : Exception
    {
    }
}
