/*
 * Exception type with no members of its own beyond System.Exception.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_VersionTooNewException : Exception
    {
    }
}
