/*
 * Exception type adding nothing to System.Exception; it is recognised by type.
 */
using System;

namespace ZenriTor.CustomExceptions
{
    public class PRIVAREL_GenerateExportingFile_Exception : Exception
    {
    }
}
