/*
 * Exception adding no data beyond the System.Exception base state.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_WritingCreatorInfo_Exception : Exception
    {
    }
}
