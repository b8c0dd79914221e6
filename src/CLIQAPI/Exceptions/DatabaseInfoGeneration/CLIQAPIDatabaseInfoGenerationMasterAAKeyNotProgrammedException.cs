/*
 * Exception type deriving from CLIQAPIDatabaseInfoGenerationException that adds no state; the
 * single constructor forwards an optional inner exception, which defaults to null, to the base.
 */
using CLIQAPI.DatabaseInfoGeneration.Base;
using System;

namespace CLIQAPI.Exceptions.DatabaseInfoGeneration
{
    public class CLIQAPIDatabaseInfoGenerationMasterAAKeyNotProgrammedException : CLIQAPIDatabaseInfoGenerationException
    {
        public CLIQAPIDatabaseInfoGenerationMasterAAKeyNotProgrammedException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
