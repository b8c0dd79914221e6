using CustomExceptions.Services.UpdateServices.Base;
using System;

namespace CustomExceptions.Services.UpdateServices
{
    /// <summary>
    /// Excepción para cuando valor del parámetro en forma de string no es válido
    /// </summary>
    public class UpdateServiceStringValueNotValidException : UpdateServicesBaseException
    {
        /// <summary>
        /// Holds the rejected value exactly as given.
        /// </summary>
        private string _ParameterValue;

        /// <summary>
        /// Constructor por defecto para la excepción UpdateServiceStringValueNotValidException
        /// </summary>
        /// <param name="paramValue">Valor del parámetro en forma de cadena</param>
        public UpdateServiceStringValueNotValidException(string paramValue, System.Exception innerException = null) : base(innerException)
        {
            _ParameterValue = paramValue;
        }

        /// <summary>
        /// Valor del parámetro que ha provocado la excepción en forma de cadena (string)
        /// </summary>
        public string ParameterValue
        {
            get { return _ParameterValue; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // Concatenating null gives an empty text, so a null value never throws here.
            e.AddCustomData("ParameterValue = " + ParameterValue);
            return e.ToString();
        }
    }
}
