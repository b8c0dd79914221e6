/*
 * Wraps a bound report document in an InstanceReportSource so that a report viewer can display it;
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using CustomExceptions.ValueConverters;
using Telerik.Reporting;

namespace ValueConverters.ReportViewer
{
    public class ObjectToReportConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives a source with a null ReportDocument. A value that does not
            // implement IReportDocument throws InvalidCastException.
            return new InstanceReportSource() { ReportDocument = (IReportDocument)value };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
