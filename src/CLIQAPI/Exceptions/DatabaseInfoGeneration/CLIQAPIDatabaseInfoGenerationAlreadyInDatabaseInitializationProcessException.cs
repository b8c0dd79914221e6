/*
 * Exception type deriving from CLIQAPIDatabaseInfoGenerationException that carries no extra data;
 * its constructor hands an optional inner exception, null by default, to the base constructor.
 */
using CLIQAPI.DatabaseInfoGeneration.Base;
using System;

namespace CLIQAPI.Exceptions.DatabaseInfoGeneration
{
    public class CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException : CLIQAPIDatabaseInfoGenerationException
    {
        public CLIQAPIDatabaseInfoGenerationAlreadyInDatabaseInitializationProcessException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
