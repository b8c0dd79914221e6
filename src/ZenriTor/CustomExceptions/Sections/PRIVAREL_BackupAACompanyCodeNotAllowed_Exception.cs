/*
 * Exception carrying a single byte company code, so its value ranges from 0 to 255; the property
 * remains settable.
 */
using System;

namespace ZenriTor.CustomExceptions.Sections
{
    public class PRIVAREL_BackupAACompanyCodeNotAllowed_Exception : Exception
    {
        public PRIVAREL_BackupAACompanyCodeNotAllowed_Exception(byte companyCode)
        {
            CompanyCode = companyCode;
        }

        public byte CompanyCode { get; set; }
    }
}
