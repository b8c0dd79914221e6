/*
 * Exception type deriving from CLIQAPIDatabaseInfoGenerationException that adds no state; its one
 * constructor passes an optional inner exception, default null, to the base.
 */
using CLIQAPI.DatabaseInfoGeneration.Base;
using System;

namespace CLIQAPI.Exceptions.DatabaseInfoGeneration
{
    public class CLIQAPIDatabaseInfoGenerationAAKeyNotUnprogrammedException : CLIQAPIDatabaseInfoGenerationException
    {
        public CLIQAPIDatabaseInfoGenerationAAKeyNotUnprogrammedException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
