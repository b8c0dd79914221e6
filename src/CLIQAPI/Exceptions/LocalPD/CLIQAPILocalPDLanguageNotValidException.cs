/*
 * Exception that holds an optional byte language code and reports it in ToString only when it is
 * nonzero; the rest of the text comes from an ExceptionData built from this exception.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Base;
using CLIQAPI.LocalPD.Base;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDLanguageNotValidException : CLIQAPILocalPDException
    {
        // Private fields -------------------------------------------------------------------------
        private byte _Language;


        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDLanguageNotValidException(byte language, System.Exception innerException = null)
        :
        base(innerException)
        {
            this._Language = language;
        }


        /// <summary>
        /// Leaves _Language at 0, the value ToString reads as not set.
        /// </summary>
        public CLIQAPILocalPDLanguageNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {
        }


        // Public properties ----------------------------------------------------------------------
        public byte Language
        {
            get
            {
                return _Language;
            }
        }


        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // 0 doubles as "not set", so a language of 0 passed explicitly is dropped too; 3
            // yields "Language = 3", while 0 adds nothing.
            if (Language != 0)
            {
                exceptionData.AddCustomData("Language = " + Language.ToString());
            }

            return exceptionData.ToString();
        }
    }

}
