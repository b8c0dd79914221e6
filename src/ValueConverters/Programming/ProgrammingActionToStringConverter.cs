/*
 * Turns a programming, job or wipe action value into the localized status text shown in the UI.
 * Convert tests the runtime type of the bound value against three enum types in turn. It then
 * picks a string from the shared string groups with a switch on that enum. Null, any other type
 * and any enum value not listed fall back to the unknown-action text. The converter is one-way,
 * and ConvertBack always throws.
 */
using CustomExceptions.ValueConverters;
using Strings;
using System;
using System.Globalization;
using System.Windows.Data;
using Types.Programming;

namespace ValueConverters.Programming
{
    public class ProgrammingActionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return StringHelper.StringGroups.StringGroup_Programming.Action_Unknown;

            // Each type test comes before its cast, so an unboxing cast only runs on a value
            // already known to be that enum. The order of the three tests does not matter, because
            // a boxed value has exactly one enum type.
            if (value is ProgrammingActionType)
            {
                switch ((ProgrammingActionType)value)
                {
                    case ProgrammingActionType.InsertKey: return StringHelper.StringGroups.StringGroup_Programming.Action_InsertKey;
                    case ProgrammingActionType.RemoveKey: return StringHelper.StringGroups.StringGroup_Programming.Action_RemoveKey;
                    // Programming an element shows the selected-elements text rather than an
                    // Action_ entry.
                    case ProgrammingActionType.ProgrammingElement: return StringHelper.StringGroups.StringGroup_Programming.ProgrammingSelectedElements;
                    case ProgrammingActionType.UpdateFirmware: return StringHelper.StringGroups.StringGroup_Programming.UpdatingFirmware;
                    case ProgrammingActionType.DefineMarking: return StringHelper.StringGroups.StringGroup_Programming.Status_DefineMarking;
                    // None in this enum shows the done text, whereas ProgrammingJobAction.None
                    // below shows the none text. The same numeric value can therefore read
                    // differently depending on which enum it came from.
                    case ProgrammingActionType.None: return StringHelper.StringGroups.StringGroup_Programming.Action_Done;
                    case ProgrammingActionType.UpdatingBootloader: return StringHelper.StringGroups.StringGroup_Programming.UpdatingBootloader;
                    default: return StringHelper.StringGroups.StringGroup_Programming.Action_Unknown;
                }
            }
            else if (value is ProgrammingJobAction)
            {
                switch ((ProgrammingJobAction)value)
                {
                    case ProgrammingJobAction.None: return StringHelper.StringGroups.StringGroup_Programming.Action_None;
                    case ProgrammingJobAction.InsertKey: return StringHelper.StringGroups.StringGroup_Programming.Action_InsertKey;
                    case ProgrammingJobAction.RemoveKey: return StringHelper.StringGroups.StringGroup_Programming.Action_RemoveKey;
                    case ProgrammingJobAction.Wait: return StringHelper.StringGroups.StringGroup_Programming.Action_Wait;
                    case ProgrammingJobAction.Done: return StringHelper.StringGroups.StringGroup_Programming.Action_Done;
                    case ProgrammingJobAction.ConnectCylinder: return StringHelper.StringGroups.StringGroup_Programming.Action_ConnectCylinder;
                    case ProgrammingJobAction.DisconnectCylinder: return StringHelper.StringGroups.StringGroup_Programming.Action_DisconnectCylinder;
                    default: return StringHelper.StringGroups.StringGroup_Programming.Action_Unknown;
                }
            }
            else if (value is WipeActionType)
            {
                switch ((WipeActionType)value)
                {
                    case WipeActionType.InsertKey: return StringHelper.StringGroups.StringGroup_Programming.Action_InsertKey;
                    case WipeActionType.RemoveKey: return StringHelper.StringGroups.StringGroup_Programming.Action_RemoveKey;
                    // This is the only entry read from the wipe-center string group; the other
                    // wipe cases reuse programming strings.
                    case WipeActionType.WipingElement: return StringHelper.StringGroups.StringGroup_WipeCenter.WipingElement;
                    case WipeActionType.None: return StringHelper.StringGroups.StringGroup_Programming.Action_Done;
                    default: return StringHelper.StringGroups.StringGroup_Programming.Action_Unknown;
                }
            }
            else
                return StringHelper.StringGroups.StringGroup_Programming.Action_Unknown;

        }

        /// <summary>
        /// The exception carries the converter type and every binding argument, so a two-way
        /// binding that writes back fails with that context.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
