/*
 * Exception carrying no extra data, just the base System.Exception state.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_GettingOffsetTOS_Exception : Exception
    {
    }
}
