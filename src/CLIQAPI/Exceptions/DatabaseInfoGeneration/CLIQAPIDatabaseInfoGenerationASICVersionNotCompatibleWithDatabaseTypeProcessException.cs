/*
 * Exception type deriving from CLIQAPIDatabaseInfoGenerationException with no members of its own;
 * the single constructor forwards an optional inner exception, which is null when omitted, to the
 * base class.
 */
using CLIQAPI.DatabaseInfoGeneration.Base;
using System;

namespace CLIQAPI.Exceptions.DatabaseInfoGeneration
{
    public class CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException : CLIQAPIDatabaseInfoGenerationException
    {
        public CLIQAPIDatabaseInfoGenerationASICVersionNotCompatibleWithDatabaseTypeProcessException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
