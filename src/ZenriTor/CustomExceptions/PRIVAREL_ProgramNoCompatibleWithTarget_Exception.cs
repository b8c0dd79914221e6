/*
 * Memberless exception, recognisable only by its type when caught.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ProgramNoCompatibleWithTarget_Exception : Exception
    {
    }
}
