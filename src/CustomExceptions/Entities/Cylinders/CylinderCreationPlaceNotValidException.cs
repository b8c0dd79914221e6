/*
 * Reports a cylinder creation place byte that failed validation, exposing it as CreationPlace and
 * printing it via ExceptionData unless it is the 255 marker.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderCreationPlaceNotValidException : CylindersBaseException
    {
        #region Fields

        /// <summary>
        /// 255 means no place supplied; only the byte constructor replaces it.
        /// </summary>
        private byte _CreationPlace = 255;

        #endregion Fields

        public CylinderCreationPlaceNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CylinderCreationPlaceNotValidException(byte creationPlace, Exception innerException = null)
            : base(innerException)
        {
            _CreationPlace = creationPlace;
        }

        #region Properties

        public byte CreationPlace
        {
            get
            {
                return _CreationPlace;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Place 1 adds "CreationPlace = 1"; place 255, passed or defaulted, adds no line, so
            // the value 255 can never be reported.
            if (CreationPlace != 255)
            {
                excData.AddCustomData("CreationPlace = " + CreationPlace.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
