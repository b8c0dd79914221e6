/*
 * Builds a FlowDocument from text, one paragraph per line, so that multi-line text can be shown in
 * a rich text control. Lines ending in ":." are treated as headings: the marker is removed and the
 * paragraph is drawn bold and blue. A null or non-string value yields an empty document rather
 * than an error.
 */
using CustomExceptions.ValueConverters;
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

namespace ValueConverters.StringConversion
{
    public class StringToFlowDocumentConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FlowDocument flowDocument = new FlowDocument();
            // The as-cast gives null for non-strings, so they fall through to the empty document
            // instead of throwing.
            string strText = value as string;

            if (strText != null)
            {
                using (StringReader reader = new StringReader(strText))
                {
                    string line;
                    // ReadLine splits on \r\n, \n or \r. Blank lines still become empty
                    // paragraphs, which keeps the vertical spacing.
                    while ((line = reader.ReadLine()) != null)
                    {
                        Paragraph paragraph = null;

                        if (line.EndsWith(":."))
                        {
                            // Replace removes every ":." in the line, not only the trailing one.
                            // For example, "A:.B:." becomes "AB".
                            paragraph = new Paragraph(new Run(line.Replace(":.", string.Empty)));
                            paragraph.Foreground = new SolidColorBrush(Colors.Blue);
                            paragraph.FontWeight = FontWeights.Bold;
                        }
                        else
                        {
                            paragraph = new Paragraph(new Run(line));
                        }

                        // Paragraphs are appended in line order, so the document follows the text
                        // top to bottom.
                        flowDocument.Blocks.Add(paragraph);
                    }
                }
            }

            return flowDocument;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        #endregion
    }
}
