/*
 * Memberless exception; its type alone carries the meaning when caught.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_WritingBody_Exception : Exception
    {
    }
}
