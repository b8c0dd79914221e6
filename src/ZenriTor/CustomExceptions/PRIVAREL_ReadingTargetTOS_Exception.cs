/*
 * Exception with no added data beyond the System.Exception base.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ReadingTargetTOS_Exception : Exception
    {
    }
}
