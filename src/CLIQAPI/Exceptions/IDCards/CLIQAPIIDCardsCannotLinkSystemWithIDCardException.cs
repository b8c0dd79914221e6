/*
 * Values enter only through the three-argument constructor and are read back through getter-only
 * properties, so within this class they do not change after construction. ToString wraps this
 * exception in IxteTor's ExceptionData and appends CYMENEX before IDCard, skipping each one that
 * is null.
 */
using CLIQAPI.IDCards.Base;
using IxteTor;
using System;

namespace CLIQAPI.Exceptions.IDCards
{
    /// <summary>
    /// Carries the CYMENEX and ID card values that could not be linked.
    /// </summary>
    public class CLIQAPIIDCardsCannotLinkSystemWithIDCardException : CLIQAPIIDCardsException
    {
        private string _CYMENEX;
        private string _IDCard;

        public CLIQAPIIDCardsCannotLinkSystemWithIDCardException(Exception innerException = null) : base(innerException)
        {

        }

        public CLIQAPIIDCardsCannotLinkSystemWithIDCardException(string cymenex, string idCard, Exception innerException = null) : base(innerException)
        {
            _CYMENEX = cymenex;
            _IDCard = idCard;
        }

        public string CYMENEX
        {
            get
            {
                return _CYMENEX;
            }
        }

        public string IDCard
        {
            get
            {
                return _IDCard;
            }
        }

        /// <summary>
        /// Example: cymenex "A1" with idCard null yields only the "CYMENEX = A1" entry; the IDCard
        /// check fails and adds nothing.
        /// </summary>
        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            if (CYMENEX != null)
            {
                exceptionData.AddCustomData("CYMENEX = " + CYMENEX.ToString());
            }

            if (IDCard != null)
            {
                exceptionData.AddCustomData("IDCard = " + IDCard.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
