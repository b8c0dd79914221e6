/*
 * Memberless exception; nothing beyond the base class state is recorded.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ReadingSectionLISTInfo_Exception : Exception
    {
    }
}
