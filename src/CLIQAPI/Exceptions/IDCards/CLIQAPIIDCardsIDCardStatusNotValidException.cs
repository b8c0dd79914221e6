/*
 * CLIQAPIIDCardsException subtype with no status field; it forwards an optional inner exception,
 * null by default, to the base.
 */
using CLIQAPI.IDCards.Base;
using System;

namespace CLIQAPI.Exceptions.IDCards
{
    public class CLIQAPIIDCardsIDCardStatusNotValidException : CLIQAPIIDCardsException
    {
        public CLIQAPIIDCardsIDCardStatusNotValidException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
