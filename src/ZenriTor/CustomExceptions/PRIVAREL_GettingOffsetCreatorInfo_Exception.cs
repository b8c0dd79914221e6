/*
 * Memberless exception; only its type conveys which step went wrong.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_GettingOffsetCreatorInfo_Exception : Exception
    {
    }
}
