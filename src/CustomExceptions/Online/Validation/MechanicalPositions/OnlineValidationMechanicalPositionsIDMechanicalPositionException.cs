/*
 * Validation exception carrying an optional mechanical position ID. The ID starts at -255.
 * ToString builds ExceptionData from the exception and adds the ID only when it differs from that
 * marker, so the output depends on whether a constructor or the setter supplied a value.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.MechanicalPositions
{
    public class OnlineValidationMechanicalPositionsIDMechanicalPositionException : OnlineValidationException
    {
        #region Properties
        #region Variables
        /// <summary>
        /// Unset marker: an ID of exactly -255 is treated as absent and left out of the text.
        /// </summary>
        private int _IDMechanicalPosition = -255;
        #endregion
        public int IDMechanicalPosition
        {
            get
            {
                return _IDMechanicalPosition;
            }
            set 
            {
                this._IDMechanicalPosition = value;
            }
        }  
        #endregion
        public OnlineValidationMechanicalPositionsIDMechanicalPositionException(Exception innerException = null) : base(innerException)
        {
        }

        public OnlineValidationMechanicalPositionsIDMechanicalPositionException(int idMechanicalPositon,Exception innerException = null) : base(innerException)
        {
            _IDMechanicalPosition = idMechanicalPositon;
        }


        #region Methods

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Example: position 4 yields "ID Mechanical Position = 4", while the constructor
            // without an ID yields no custom line.
            if (IDMechanicalPosition != -255)
            {
                builder.AddCustomData("ID Mechanical Position = " + IDMechanicalPosition.ToString());
            }

            return builder.ToString();
        }

        #endregion
    }
}
