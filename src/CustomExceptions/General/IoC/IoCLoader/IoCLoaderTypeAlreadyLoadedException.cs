/*
 * IoC loader exception carrying a type name. Unlike its neighbours, it has no empty-string default
 * and no emptiness check: ToString always appends the name to the ExceptionData text.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderTypeAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// No initializer; the only constructor assigns it, so it holds whatever the caller passed,
        /// null included.
        /// </summary>
        private string _TypeName;

        #endregion

        #region Constructors

        public IoCLoaderTypeAlreadyLoadedException(string typeName, Exception innerException = null) : base(innerException)
        {
            _TypeName = typeName;
        }

        #endregion

        #region Public Properties

        public string TypeName
        {
            get
            {
                return _TypeName;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Appended without condition, so "" yields "TypeName = ", and so does null, which
            // string concatenation treats as empty.
            exceptionData.AddCustomData("TypeName = " + TypeName);

            return exceptionData.ToString();
        }

        #endregion
    }
}
