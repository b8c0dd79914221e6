/*
 * Exception with no extra members; callers can tell it apart only by type.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_CancelImportProcessException : Exception
    {
    }
}
