/*
 * Classifies the element on a port from the function code in its presence response. GetElementType
 * turns the presence byte into a CLIQAPIFCode, returns None for the not-programmed code and
 * otherwise maps a set of codes to PDCU2, CustomerCoin or PDCU3. GetElementFCode returns the
 * converted code alone. Each of the two methods calls GetRequestPresence again rather than caching
 * the result.
 */
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.Conversions;
using CLIQAPIBasicCommands.Diagnostics;
using Optional;
using System;


namespace Actions.DiagnosticsReport
{
    public class DebuggableElementTypeProvider : IDebuggableElementTypeProvider
    {
        private readonly ICliqElementDiagnosticsProvider _diagnosticsProvider;

        public DebuggableElementTypeProvider(ICliqElementDiagnosticsProvider diagnosticsProvider)
        {
            this._diagnosticsProvider = diagnosticsProvider;
        }

        public Option<CLIQAPI.Types.Communication.DebuggableElement> GetElementType()
        {
            var byteFCode = this._diagnosticsProvider.GetRequestPresence().FCode;
            var fCode = CLIQAPIConversions.ByteToCLIQAPIFCode(byteFCode);
            // A not-programmed element yields None rather than an exception, so callers can skip
            // type-specific work.
            if (fCode == CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_NoProgramming)
                return Option.None<CLIQAPI.Types.Communication.DebuggableElement>();
            // The raw byte goes along only so the error message can show the original value.
            return GetDebuggableElementType(fCode, byteFCode).Some();
        }

        private static CLIQAPI.Types.Communication.DebuggableElement GetDebuggableElementType(CLIQAPI.Types.General.CLIQAPIFCode fCode, byte byteCode)
        {
            switch (fCode)
            {
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_ProgrammablePowerSupply:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_InactiveProgrammablePowerSupply:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_ProgrammablePowerSupply_S_20:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_ProgrammablePower_MobilePanel:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_ProgrammablePowerSupply_S_19:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_ProgrammablePowerSupply_3028:
                    return DebuggableElement.PDCU2;

                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_Depositing:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_Depositing_M:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_Dispensing_N:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_Depositing_N:
                    return DebuggableElement.CustomerCoin;

                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_Depositing_P:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_DepositingCoinOrLockPanel:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_DepositingCoin_NT:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_CashChanger:
                case CLIQAPI.Types.General.CLIQAPIFCode.Asic2FCI_Depositing_MT:
                    return DebuggableElement.PDCU3;
                // Codes outside the three groups throw, so GetElementType fails, not returns None,
                // for unmapped elements; the byte prints as two uppercase hex digits, e.g. 10
                // gives "0x0A".
                default: throw new ArgumentOutOfRangeException($"Not supported FCode 0x{byteCode:X2}");
            }
        }

        public CLIQAPI.Types.General.CLIQAPIFCode GetElementFCode()
        {
            return CLIQAPIConversions.ByteToCLIQAPIFCode(this._diagnosticsProvider.GetRequestPresence().FCode);
        }
    }
}
