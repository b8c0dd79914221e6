/*
 * Turns the current element's CurrentElementProgrammingStatus into a localized status text from
 * the StringGroup_Programming strings. A plain switch maps each status to one string, and unknown
 * or null input falls back to Status_Unknown. The culture argument is ignored; the text is
 * whatever StringHelper supplies at call time. ConvertBack always throws, so the converter suits
 * one-way bindings only.
 */
using System;
using System.Windows.Data;

using CustomExceptions.ValueConverters;

using Strings;

using Types.Programming;

namespace ValueConverters.Programming {
    public class ProgrammingElementStatusToStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null gives the same Unknown text as the default branch, so a missing status and an
            // unlisted one look alike.
            if (value == null)
                return StringHelper.StringGroups.StringGroup_Programming.Status_Unknown;

            // Unboxes straight to the enum. A value of another boxed type throws
            // InvalidCastException instead of reaching the default branch.
            switch ((CurrentElementProgrammingStatus)value) {
                // Each case returns at once with no fall-through, so case order does not change
                // any result. Adding a status needs a new case here and a matching string in the
                // group; otherwise it shows as Unknown.
                case CurrentElementProgrammingStatus.None:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_None;
                case CurrentElementProgrammingStatus.CheckingKeyInserted:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_CheckingKeyInserted;
                case CurrentElementProgrammingStatus.DownloadFirmware:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_DownloadFirmware;
                case CurrentElementProgrammingStatus.Wipe:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_Wipe;
                case CurrentElementProgrammingStatus.Programmed:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_Programmed;
                // Skiped is spelled the same way in the enum member and the string key, so both
                // names must stay in step.
                case CurrentElementProgrammingStatus.Skiped:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_Skiped;
                case CurrentElementProgrammingStatus.Aborted:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_Aborted;
                case CurrentElementProgrammingStatus.WriteFCode:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_WriteFCode;
                // The only case here whose enum name and string key differ: ProgramAAMode reads
                // Status_ProgAAMode. Renaming either side breaks this line.
                case CurrentElementProgrammingStatus.ProgramAAMode:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgAAMode;
                case CurrentElementProgrammingStatus.GenerateSecureInformation:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_GenerateSecureInformation;
                case CurrentElementProgrammingStatus.CheckingInsertedElement:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_CheckingInsertedElement;
                // Most cases pair an enum member with the Status_ key of the same name. For
                // example, AuthenticateIndirect returns Status_AuthenticateIndirect.
                case CurrentElementProgrammingStatus.AuthenticateIndirect:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_AuthenticateIndirect;
                case CurrentElementProgrammingStatus.HandleSerialNumber:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_HandleSerialNumber;
                case CurrentElementProgrammingStatus.ProgramAAOptions:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgramAAOptions;
                case CurrentElementProgrammingStatus.ProgramCOptions:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgramCOptions;
                case CurrentElementProgrammingStatus.WriteListSizes:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_WriteListSizes;
                case CurrentElementProgrammingStatus.ProgSK:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgSK;
                case CurrentElementProgrammingStatus.SetPIN:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_SetPIN;
                case CurrentElementProgrammingStatus.ProgKAES:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgKAES;
                case CurrentElementProgrammingStatus.ProgID:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgID;
                case CurrentElementProgrammingStatus.ProgKFw:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgKFw;
                case CurrentElementProgrammingStatus.ProgDCMode:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgDCMode;
                case CurrentElementProgrammingStatus.SetTime:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_SetTime;
                case CurrentElementProgrammingStatus.WriteExpirationTime:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_WriteExpirationTime;
                // Delay has its own status text, separate from the Delay action that
                // ProgrammingActionToBrushConverter handles.
                case CurrentElementProgrammingStatus.Delay:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_Delay;
                case CurrentElementProgrammingStatus.VerifyIdentity:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_VerifyIdentity;
                case CurrentElementProgrammingStatus.ShowPINAndPUK:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ShowPINAndPUK;
                case CurrentElementProgrammingStatus.ReadHwData:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ReadHwData;
                // SaveChangesToDatabase maps to its own string like every other step; the
                // converter only picks the text and starts no work.
                case CurrentElementProgrammingStatus.SaveChangesToDatabase:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_SaveChangesToDatabase;
                case CurrentElementProgrammingStatus.WriteFwData:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_WriteFwData;
                case CurrentElementProgrammingStatus.ProgKrm:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_ProgKrm;
                // The cases from here on are indented with tabs, unlike the lines above; this has
                // no effect on behavior.
                case CurrentElementProgrammingStatus.SetMultiWindowSchedule:
					return StringHelper.StringGroups.StringGroup_Programming.Status_SetMultiWindowSchedule;
                case CurrentElementProgrammingStatus.CheckingConnectedCylinder:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_CheckingConnectedCylinder;
                case CurrentElementProgrammingStatus.ProgLOAK:
					return StringHelper.StringGroups.StringGroup_Programming.Status_ProgLOAK;
                case CurrentElementProgrammingStatus.DefineMarking:
					return StringHelper.StringGroups.StringGroup_Programming.Status_DefineMarking;
                case CurrentElementProgrammingStatus.BuildLOAKAndLOUK:
					return StringHelper.StringGroups.StringGroup_Programming.Status_BuildLOAKAndLOUK;
                case CurrentElementProgrammingStatus.ProgLOUK:
					return StringHelper.StringGroups.StringGroup_Programming.Status_ProgLOUK;
                // ProgramNormalSchedule and SetMultiWindowSchedule each map to their own text.
                case CurrentElementProgrammingStatus.ProgramNormalSchedule:
					return StringHelper.StringGroups.StringGroup_Programming.Status_ProgramNormalSchedule;
                case CurrentElementProgrammingStatus.BuildLOAL:
					return StringHelper.StringGroups.StringGroup_Programming.Status_BuildLOAL;
                case CurrentElementProgrammingStatus.ProgLOAL:
					return StringHelper.StringGroups.StringGroup_Programming.Status_ProgLOAL;
                // Catches enum values without a case, including integers cast to the enum, and
                // shows Status_Unknown.
                default:
                    return StringHelper.StringGroups.StringGroup_Programming.Status_Unknown;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new ConvertBackForValueConverterNotImplementedException(GetType(), value, targetType, parameter, culture);
        }
    }
}
