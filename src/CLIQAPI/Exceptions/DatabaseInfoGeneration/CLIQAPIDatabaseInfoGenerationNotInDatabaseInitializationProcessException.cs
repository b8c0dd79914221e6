/*
 * Exception type deriving from CLIQAPIDatabaseInfoGenerationException that carries no extra data;
 * its one constructor hands an optional inner exception, null when omitted, to the base
 * constructor.
 */
using CLIQAPI.DatabaseInfoGeneration.Base;
using System;

namespace CLIQAPI.Exceptions.DatabaseInfoGeneration
{
    public class CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException : CLIQAPIDatabaseInfoGenerationException
    {
        public CLIQAPIDatabaseInfoGenerationNotInDatabaseInitializationProcessException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
