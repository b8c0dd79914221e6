/*
 * Base for hardware and software information exceptions that carries an HwSwInfoExceptionType. The
 * type is stored once, exposed read-only, and always appended to the ExceptionData text, and
 * subclasses inherit this ToString.
 */
using CustomExceptions.Services.Base;
using System;
using Types.Services.HwSwInfo;

namespace CustomExceptions.Services.InformationServices.HwSwInfoServices.Base
{
    public class HwSwInfoBaseException : ServicesBaseException
    {
        #region Variables

        private HwSwInfoExceptionType _InfoType;

        #endregion
        #region Constructors
        /// <summary>
        /// Both arguments are required here, while HwSwInfoException makes the inner exception
        /// optional.
        /// </summary>
        public HwSwInfoBaseException(HwSwInfoExceptionType infoType, Exception innerException) : base(innerException)
        {
            this._InfoType = infoType;
        }

        #endregion

        #region Properties

        public HwSwInfoExceptionType InfoType
        {
            get
            {
                return _InfoType;
            }
        }      

        #endregion

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            builder.AddCustomData("InfoType = " + InfoType.ToString());

            return builder.ToString();
        }
    }
}
