/*
 * Exception recording the PRIVAREL_FileType value passed to its constructor, exposed through a
 * FileType property that callers can also reassign.
 */
using ZenriTor.Types;
using System;

namespace ZenriTor.CustomExceptions.Sections
{
    public class PRIVAREL_BackupFileTypeNotAllowed_Exception : Exception
    {
        public PRIVAREL_BackupFileTypeNotAllowed_Exception(PRIVAREL_FileType fileType)
        {
            FileType = fileType;
        }

        public PRIVAREL_FileType FileType { get; set; }
    }
}
