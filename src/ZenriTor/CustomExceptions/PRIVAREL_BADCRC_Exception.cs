/*
 * Exception adding no members, so its type alone identifies the failure.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_BADCRC_Exception : Exception
    {
    }
}
