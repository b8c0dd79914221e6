/*
 * Exception type deriving from CLIQAPIDatabaseInfoGenerationException with no members of its own;
 * its constructor passes an optional inner exception, default null, to the base.
 */
using CLIQAPI.DatabaseInfoGeneration.Base;
using System;

namespace CLIQAPI.Exceptions.DatabaseInfoGeneration
{
    public class CLIQAPIDatabaseInfoGenerationNotGeneratedException : CLIQAPIDatabaseInfoGenerationException
    {
        public CLIQAPIDatabaseInfoGenerationNotGeneratedException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
