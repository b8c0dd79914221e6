/*
 * Reports a cylinder side type byte that failed validation, kept as SideType and added to the
 * ExceptionData text unless it is the 255 marker.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderSideTypeNotValidException : CylindersBaseException
    {
        #region Fields

        /// <summary>
        /// 255 is the default that ToString treats as no side type given.
        /// </summary>
        private byte _SideType = 255;

        #endregion Fields

        public CylinderSideTypeNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CylinderSideTypeNotValidException(byte sideType, Exception innerException = null)
            : base(innerException)
        {
            _SideType = sideType;
        }

        #region Properties

        public byte SideType
        {
            get
            {
                return _SideType;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Side type 2 adds "SideType = 2"; 255, passed or defaulted, adds nothing.
            if (SideType != 255)
            {
                excData.AddCustomData("SideType = " + SideType.ToString() + "");
            }
            
            return excData.ToString();
        }

        #endregion Overrides
    }
}
