/*
 * Groups database-info-generation failures under CLIQAPIException; the single constructor requires
 * an inner exception, which it forwards to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.DatabaseInfoGeneration.Base {
    public class CLIQAPIDatabaseInfoGenerationException : CLIQAPIException {
        #region Constructors
        public CLIQAPIDatabaseInfoGenerationException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
