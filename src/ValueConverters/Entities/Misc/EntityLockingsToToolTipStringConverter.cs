/*
 * Builds a comma-separated tooltip listing each locking reason set on an entity lockings object,
 * in a fixed order: manually ignored, the calculated, programmed, exported and manual lock flags,
 * then historical and current hand-out. Append joins the texts, and an empty string means no
 * reason applies. When manual ignoring is the only reason, the shorter ignored text replaces it.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Strings;

namespace ValueConverters.Entities.Misc
{
    /// <summary>
    /// A converter converting a entity lockings UI object to a string to use in tooltip for the 
    /// Lock / Unlock buttons found in a object header.
    /// </summary>
    public class EntityLockingsToToolTipStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and values of any other type give an empty tooltip instead of throwing.
            if (value == null)
            {
                return "";
            }

            if (!(value is Interfaces.Entities.Misc.IEntityLockings))
            {
                return "";
            }

            var returnString = string.Empty;
            var entityLockings = (Interfaces.Entities.Misc.IEntityLockings)value;

            if (entityLockings.ManuallyIgnored)
            {
                returnString = Append(returnString, StringHelper.StringGroups.StringGroup_EntityLockings.ManuallyIgnored);
            }

            // Each lock flag is tested through IsFlagLockedBySystemAndObject on the lockings
            // object; the order of these checks is the order of the texts in the tooltip.
            if (entityLockings.IsFlagLockedBySystemAndObject(Types.Entities.Misc.EntityLockingsType.Calculated))
            {
                returnString = Append(returnString, StringHelper.StringGroups.StringGroup_EntityLockings.Calculated);
            }

            if (entityLockings.IsFlagLockedBySystemAndObject(Types.Entities.Misc.EntityLockingsType.Programmed))
            {
                returnString = Append(returnString, StringHelper.StringGroups.StringGroup_EntityLockings.Programmed);
            }

            if (entityLockings.IsFlagLockedBySystemAndObject(Types.Entities.Misc.EntityLockingsType.Exported))
            {
                returnString = Append(returnString, StringHelper.StringGroups.StringGroup_EntityLockings.Exported);
            }

            if (entityLockings.IsFlagLockedBySystemAndObject(Types.Entities.Misc.EntityLockingsType.Manually))
            {
                returnString = Append(returnString, StringHelper.StringGroups.StringGroup_EntityLockings.Manually);
            }

            if (entityLockings.HistoricalHandOut)
            {
                returnString = Append(returnString, StringHelper.StringGroups.StringGroup_EntityLockings.HistoricalHandOut);
            }

            if (entityLockings.CurrentlyHandOut)
            {
                returnString = Append(returnString, StringHelper.StringGroups.StringGroup_EntityLockings.CurrentlyHandOut);
            }

            // Example: with only ManuallyIgnored set, returnString equals that text and is swapped
            // for the Ignored text; with Calculated also set it reads "ManuallyIgnored,
            // Calculated" and is kept as is.
            if (returnString.Equals(StringHelper.StringGroups.StringGroup_EntityLockings.ManuallyIgnored))
            {
                return StringHelper.StringGroups.StringGroup_EntityLockings.Ignored;
            }

            return returnString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new CustomExceptions.ValueConverters.ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }

        /// <summary>
        /// Returns y alone when x is empty, so the result never starts with a separator; otherwise
        /// x, a comma and space, then y.
        /// </summary>
        private string Append(string x, string y)
        {
            if (x.Equals(string.Empty))
            {
                return y;
            }

            return x = x + ", " + y;
        }
    }
}
