/*
 * Exception type with no added members beyond the System.Exception base.
 */
using Strings;
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_Writing_TOC_Exception : Exception
    {
    }
}
