/*
 * Exception with no members of its own beyond System.Exception.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_ImportingBackup_Exception : Exception
    {
    }
}
