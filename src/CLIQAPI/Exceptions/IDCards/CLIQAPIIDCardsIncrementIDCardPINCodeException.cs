/*
 * Carries an optional ID card string alongside the inner exception. It is set only by the idCard
 * constructor and read through a getter-only property. ToString returns the ExceptionData text for
 * this exception, with "IDCard = value" added whenever the string is non-null, empty included.
 */
using CLIQAPI.IDCards.Base;
using IxteTor;
using System;

namespace CLIQAPI.Exceptions.IDCards
{
    public class CLIQAPIIDCardsIncrementIDCardPINCodeException : CLIQAPIIDCardsException
    {
        private string _IDCard;

        public CLIQAPIIDCardsIncrementIDCardPINCodeException(Exception innerException = null) : base(innerException)
        {

        }

        public CLIQAPIIDCardsIncrementIDCardPINCodeException(string idCard, Exception innerException = null) : base(innerException)
        {
            _IDCard = idCard;
        }

        public string IDCard
        {
            get
            {
                return _IDCard;
            }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            if (IDCard != null)
            {
                exceptionData.AddCustomData("IDCard = " + IDCard.ToString());
            }

            return exceptionData.ToString();
        }
    }
}
