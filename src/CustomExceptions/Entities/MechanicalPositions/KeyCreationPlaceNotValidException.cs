/*
 * Reports a rejected key creation place, which is received as a byte but stored and exposed as an
 * int.
 */
using CustomExceptions.Entities.MechanicalPositions.Base;
using System;

namespace CustomExceptions.Entities.MechanicalPositions
{
    public class KeyCreationPlaceNotValidException : MechanicalPositionsBaseException
    {
        #region FIELDS

        /// <summary>
        /// int.MinValue lies outside the byte range, so it only remains when the parameterless
        /// constructor is used.
        /// </summary>
        private int _CreationPlace = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyCreationPlaceNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyCreationPlaceNotValidException(byte creationPlace, Exception innerException = null)
            : base(innerException)
        {
            // The byte widens implicitly to int, so the stored value is always between 0 and 255.
            _CreationPlace = creationPlace;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a CreationPlace that represents the value of the creation place that is not valid.
        /// </summary>
        public int CreationPlace => _CreationPlace;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // Hence every instance built from a byte prints its value, even 255, for example
            // "CreationPlace = 255".
            if (CreationPlace != int.MinValue)
                data.AddCustomData("CreationPlace = " + CreationPlace.ToString());
            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
