/*
 * Exception type deriving from CLIQAPIDatabaseInfoGenerationException with no added fields; its
 * one constructor passes an optional inner exception, default null, to the base.
 */
using CLIQAPI.DatabaseInfoGeneration.Base;
using System;

namespace CLIQAPI.Exceptions.DatabaseInfoGeneration
{
    public class CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException : CLIQAPIDatabaseInfoGenerationException
    {
        public CLIQAPIDatabaseInfoGenerationDatabaseIsNotEmptyException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
