/*
 * Reports a cylinder programming side value that failed validation, stored as an int Side and
 * printed via ExceptionData unless it is int.MinValue.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderProgrammingSideNotValidException : CylindersBaseException
    {
        #region Fields

        /// <summary>
        /// int.MinValue marks no side supplied, so every other int, negatives included, can be
        /// reported.
        /// </summary>
        private int _Side = int.MinValue;

        #endregion Fields

        public CylinderProgrammingSideNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CylinderProgrammingSideNotValidException(int side, Exception innerException = null)
            : base(innerException)
        {
            _Side = side;
        }

        #region Properties

        public int Side
        {
            get
            {
                return _Side;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Side 1 adds "Side = 1" and side -1 adds "Side = -1"; the parameterless constructor
            // adds nothing.
            if (Side != int.MinValue)
            {
                excData.AddCustomData("Side = " + Side.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
