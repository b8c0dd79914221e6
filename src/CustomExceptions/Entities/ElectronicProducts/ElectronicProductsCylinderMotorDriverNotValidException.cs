/*
 * Holds a cylinder motor driver value that failed validation, and ToString reports it through
 * ExceptionData. Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsCylinderMotorDriverNotValidException : ElectronicProductsBaseException
    {
        private int _MotorDriver = int.MinValue;

        public ElectronicProductsCylinderMotorDriverNotValidException(Exception innerException = null) : base(innerException) { }

        /// <summary>
        /// The byte argument is stored in an int field, so it can never equal the int.MinValue skip
        /// value. Every value from this constructor is printed; for example, 0 gives "MotorDriver =
        /// 0". Only a parameterless instance omits the line.
        /// </summary>
        public ElectronicProductsCylinderMotorDriverNotValidException(byte motorDriver, Exception innerException = null) : base(innerException)
        {
            _MotorDriver = motorDriver;
        }

        public int MotorDriver { get { return _MotorDriver; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (MotorDriver != int.MinValue)
            {
                eD.AddCustomData("MotorDriver = " + MotorDriver.ToString());
            }

            return eD.ToString();
        }
    }
}
