using CustomExceptions.ValueConverters.Base;
using System;
using System.Globalization;

namespace CustomExceptions.ValueConverters
{
    /// <summary>
    /// Exception thrown when is trying to convert a value using a value converter whose method is not implemented
    /// </summary>
    public class ConvertBackForValueConverterNotImplementedException : ValueConvertersBaseException
    {
        /// <summary>
        /// All five values are kept as given, with no null checks.
        /// </summary>
        private Type _ValueConverterType;
        private object _Value;
        private Type _TargetType;
        private object _Parameter;
        private CultureInfo _CultureInfo;

        /// <summary>
        /// Default constructor for convert back for value converter not implemented
        /// </summary>
        /// <param name="valueConverterType">Value converter type</param>
        /// <param name="value">Object who contains the value</param>
        /// <param name="targetType">Type of the object to be transformed</param>
        /// <param name="parameter">Parameters</param>
        /// <param name="cultureInfo">CultureInfo</param>
        /// <param name="innerException">Inner exception</param>
        public ConvertBackForValueConverterNotImplementedException(System.Type valueConverterType, object value, System.Type targetType, object parameter, System.Globalization.CultureInfo cultureInfo, System.Exception innerException = null) : base(innerException)
        {
            _ValueConverterType = valueConverterType;
            _Value = value;
            _TargetType = targetType;
            _Parameter = parameter;
            _CultureInfo = cultureInfo;
        }

        /// <summary>
        /// Value converter type
        /// </summary>
        public System.Type ValueConverterType
        {
            get { return _ValueConverterType; }
        }

        /// <summary>
        /// Object who contains the value
        /// </summary>
        public object Value
        {
            get { return _Value; }
        }

        /// <summary>
        /// Type of the object to be transformed
        /// </summary>
        public System.Type TargetType
        {
            get { return _TargetType; }
        }

        /// <summary>
        /// Parameter
        /// </summary>
        public object Parameter
        {
            get { return _Parameter; }
        }

        /// <summary>
        /// CultureInfo
        /// </summary>
        public System.Globalization.CultureInfo CultureInfo
        {
            get { return _CultureInfo; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            // The types and culture below are printed through ToString, so a null target type
            // or culture makes this method throw a NullReferenceException instead of
            // producing the log text.
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("ValueConverterType = " + ValueConverterType.ToString());
            e.AddCustomData("Value = " + Value);
            e.AddCustomData("TargetType = " + TargetType.ToString());
            // A binding often passes no converter parameter; in that case an empty value is printed.
            e.AddCustomData("Parameter = " + Parameter);
            e.AddCustomData("CultureInfo = " + CultureInfo.ToString());
            return e.ToString();
        }
    }
}
