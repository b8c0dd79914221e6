/*
 * Picks a brush for a programming step from the action it holds. It handles ProgrammingActionType,
 * ProgrammingJobAction and WipeActionType in turn, using four outcomes: insert/connect,
 * remove/disconnect, wait and done. Anything else, including null, unknown types and unlisted enum
 * members, gets the Normal brush. Each brush is looked up in application resources on every call.
 * ConvertBack always throws.
 */
using System;
using System.Windows;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Types.Programming;

namespace ValueConverters.ProgrammingCard {
    public class ProgrammingActionToBrushConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null gets the Normal brush, the same one used for unrecognized input.
            if (value == null)
                return Application.Current.FindResource("Brush_ProgrammingAction_Normal");

            // Each enum branch returns from inside its switch, because every switch has a default.
            // Later type checks are reached only by values of other types.
            if (value is ProgrammingActionType) {
                switch ((ProgrammingActionType)value) {
                    // Insert and Remove get the connect and disconnect brushes; None has no case
                    // and falls to the default Normal brush.
                    case ProgrammingActionType.Insert:
                        return Application.Current.FindResource("Brush_ProgrammingAction_InsertConnect");
                    case ProgrammingActionType.Remove:
                        return Application.Current.FindResource("Brush_ProgrammingAction_RemoveDisconnect");
                    // Delay shares the Wait brush with the job action Wait below.
                    case ProgrammingActionType.Delay:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Wait");
                    case ProgrammingActionType.Move:
                    // For plain actions the claim steps stay Normal. The job-action branch below
                    // gives its claim steps the insert and remove brushes instead.
                    case ProgrammingActionType.InsertClaim:
                    case ProgrammingActionType.RemoveClaim:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Normal");
                    case ProgrammingActionType.Done:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Done");
                    default:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Normal");
                }
            }

            if (value is ProgrammingJobAction) {
                switch ((ProgrammingJobAction)value) {
                    // PresentElement is listed explicitly but gets the same Normal brush as the
                    // default.
                    case ProgrammingJobAction.PresentElement:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Normal");
                    case ProgrammingJobAction.Insert:
                        return Application.Current.FindResource("Brush_ProgrammingAction_InsertConnect");
                    case ProgrammingJobAction.Remove:
                        return Application.Current.FindResource("Brush_ProgrammingAction_RemoveDisconnect");
                    case ProgrammingJobAction.Wait:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Wait");
                    case ProgrammingJobAction.Done:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Done");
                    // Here InsertClaim looks like Insert and RemoveClaim looks like Remove. For
                    // example, RemoveClaim gives RemoveDisconnect, while
                    // ProgrammingActionType.RemoveClaim gives Normal.
                    case ProgrammingJobAction.InsertClaim:
                        return Application.Current.FindResource("Brush_ProgrammingAction_InsertConnect");
                    case ProgrammingJobAction.RemoveClaim:
                        return Application.Current.FindResource("Brush_ProgrammingAction_RemoveDisconnect");
                    default:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Normal");
                }
            }

            if (value is WipeActionType) {
                switch ((WipeActionType)value) {
                    // Wipe actions have no wait step; only Insert, Remove and Done get distinct
                    // brushes.
                    case WipeActionType.Insert:
                        return Application.Current.FindResource("Brush_ProgrammingAction_InsertConnect");
                    case WipeActionType.Remove:
                        return Application.Current.FindResource("Brush_ProgrammingAction_RemoveDisconnect");
                    // A wipe InsertClaim stays Normal, unlike the job-action InsertClaim.
                    case WipeActionType.InsertClaim:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Normal");
                    case WipeActionType.Done:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Done");
                    default:
                        return Application.Current.FindResource("Brush_ProgrammingAction_Normal");
                }
            }

            // A value of none of the three enum types also gets Normal.
            return Application.Current.FindResource("Brush_ProgrammingAction_Normal");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
