/*
 * Carries the integer index that failed validation and adds it to the ExceptionData text unless it
 * equals the -1 marker.
 */
using CustomExceptions.Entities.Collections.Base;
using System;

namespace CustomExceptions.Entities.Collections
{
    public class CollectionsEntityIndexNotValidException : CollectionsException
    {
        #region Fields

        /// <summary>
        /// -1 is the unset marker; the only constructor always overwrites it.
        /// </summary>
        private int _Index = -1;

        #endregion Fields

        public CollectionsEntityIndexNotValidException(int index, Exception innerException = null)
            : base(innerException)
        {
            _Index = index;
        }

        #region Properties

        public int Index
        {
            get
            {
                return _Index;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Index 5 adds "Index = 5"; index 0 is still printed, but an index of -1 passed in
            // cannot be told from the marker and is left out.
            if (Index != -1)
            {
                excData.AddCustomData("Index = " + Index.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
