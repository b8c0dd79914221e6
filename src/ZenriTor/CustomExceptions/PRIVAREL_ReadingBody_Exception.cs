/*
 * Exception adding no data beyond what System.Exception already holds.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ReadingBody_Exception : Exception
    {
    }
}
