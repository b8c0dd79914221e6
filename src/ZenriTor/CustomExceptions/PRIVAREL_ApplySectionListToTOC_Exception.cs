/*
 * Exception with no data of its own beyond System.Exception.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ApplySectionListToTOC_Exception : Exception
    {
    }
}
