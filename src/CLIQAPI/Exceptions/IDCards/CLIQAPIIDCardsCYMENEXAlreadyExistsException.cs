using CLIQAPI.IDCards.Base;
using IxteTor;
using System;

namespace CLIQAPI.Exceptions.IDCards
{
    /// <summary>
    /// Carries the CYMENEX value that already exists.
    /// </summary>
    public class CLIQAPIIDCardsCYMENEXAlreadyExistsException : CLIQAPIIDCardsException
    {
        private string _CYMENEX;

        /// <summary>
        /// With this constructor CYMENEX stays null and ToString leaves it out.
        /// </summary>
        public CLIQAPIIDCardsCYMENEXAlreadyExistsException(Exception innerException = null) : base(innerException)
        {

        }

        public CLIQAPIIDCardsCYMENEXAlreadyExistsException(string cymenex, Exception innerException = null) : base(innerException)
        {
            _CYMENEX = cymenex;
        }

        public string CYMENEX
        {
            get
            {
                return _CYMENEX;
            }
        }

        /// <summary>
        /// The CYMENEX line is added only when the value is non-null.
        /// </summary>
        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            if (CYMENEX != null)
            {
                exceptionData.AddCustomData("CYMENEX = " + CYMENEX.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
