/*
 * Names a fixed report type with an optional untyped argument and an optional untyped
 * print-directly value. The three constructors add these fields in turn.
 */
namespace ParametersManager.Parameters.FixedReports
{
    using System;
    using ParametersManager.Parameters.Base;
    using Types.FixedReports;

    public class FixedReportParameter: BaseParameter
    {
        private FixedReportType _Type;
        private object _Parameter;
        /// <summary>
        /// Held as object rather than bool, so consumers must cast it. It stays null unless the
        /// three-argument constructor is used.
        /// </summary>
        private object _PrintDirectly;

        /// <summary>
        /// Parameter and PrintDirectly remain null with this constructor.
        /// </summary>
        public FixedReportParameter(FixedReportType type)
        {
            _Type = type;
        }

        public FixedReportParameter(FixedReportType type, object parameter)
        {
            _Type = type;
            _Parameter = parameter;
        }

        public FixedReportParameter(FixedReportType type, object parameter, object printDirectly)
        {
            _Type = type;
            _Parameter = parameter;
            _PrintDirectly = printDirectly;
        }

        public FixedReportType Type => _Type;

        public object Parameter => _Parameter;

        public object PrintDirectly => _PrintDirectly;
    }
}
