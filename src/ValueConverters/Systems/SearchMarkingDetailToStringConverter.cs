/*
 * Summarizes search-marking results as one line of text. An ObservableCollection of
 * ISearchMarkingsDetails is the only input that produces text. For that collection, no entries
 * give an empty string and one entry gives its marking with its element type in parentheses. More
 * than one entry gives the count followed by the localized markings word. Null and every other
 * type also give an empty string.
 */
using CustomExceptions.ValueConverters;
using Interfaces.Services.Replies;
using Strings;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Data;

namespace ValueConverters.Systems
{
    public class SearchMarkingDetailToStringConverter : IValueConverter
    {
        #region IValueConverter implementation
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;

            // A List of the same details does not match this test and ends in the empty result.
            if (value is ObservableCollection<ISearchMarkingsDetails>)
            {
                ObservableCollection<ISearchMarkingsDetails> markings = (ObservableCollection<ISearchMarkingsDetails>)value;

                if (markings.Count == 0)
                    return string.Empty;

                // For example, three results show "3 " plus the markings word. A single result
                // with marking "A1" shows "A1 (" followed by the element-type text and ")".
                if (markings.Count > 1)
                    return markings.Count.ToString() + " " + StringHelper.StringGroups.StringGroup_SystemList.SearchMarkings_Markings;
                else
                    return markings[0].Marking + " (" + Conversions.System.SearchMarkingElementTypeToStringConversions.SearchMarkingsResultElementTypeToString(markings[0].ElementType) + ")";
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
        #endregion
    }
}
