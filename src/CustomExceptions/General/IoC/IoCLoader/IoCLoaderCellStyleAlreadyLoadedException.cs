/*
 * IoC loader exception carrying a cell style name. The only constructor stores it, and ToString
 * appends it to the ExceptionData text unless it is an empty string.
 */
using System;

using CustomExceptions.General.IoC.IoCLoader.Base;

namespace CustomExceptions.General.IoC.IoCLoader
{
    public class IoCLoaderCellStyleAlreadyLoadedException : IOCLoaderException
    {
        #region Private Data

        /// <summary>
        /// The empty-string initializer is always replaced by the constructor argument.
        /// </summary>
        private string _CyllStyleName = "";

        #endregion

        #region Constructors

        public IoCLoaderCellStyleAlreadyLoadedException(string cellStyleName, Exception innerException = null) : base(innerException)
        {
            _CyllStyleName = cellStyleName;
        }

        #endregion

        #region Public Properties

        public string CellStyleName
        {
            get
            {
                return _CyllStyleName;
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // An empty name is treated as absent; "Grid" would add "CellStyleName = Grid".
            if (!CellStyleName.Equals(""))
            {
                exceptionData.AddCustomData("CellStyleName = " + CellStyleName);
            }

            return exceptionData.ToString();
        }

        #endregion

        #region Private Methods

        #endregion
    }
}
