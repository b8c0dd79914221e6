/*
 * Concrete information exception that adds nothing. It forwards the type and an optional inner
 * exception, so its text comes from HwSwInfoBaseException.
 */
using CustomExceptions.Services.InformationServices.HwSwInfoServices.Base;
using System;
using Types.Services.HwSwInfo;

namespace CustomExceptions.Services.InformationServices.HwSwInfoServices
{
    public class HwSwInfoException : HwSwInfoBaseException
    {
        public HwSwInfoException(HwSwInfoExceptionType infoType, Exception innerException = null) : base(infoType, innerException)
        {
        }
    }
}
