/*
 * Builds a report file name from diagnostics read over one port. Generate first checks whether the
 * element is programmed. If it is not, the name depends only on the port. Otherwise it reads the
 * request presence, the asic version and the optional element type through providers that
 * factories create on each call. The company code is turned into English text, and the cymenex and
 * marking parts are appended only when they hold non-blank text.
 */
using System;
using CLIQAPI.Types.Communication;
using CLIQAPIBasicCommands;
using CLIQAPIBasicCommands.Diagnostics;
using CLIQAPIBasicCommands.Diagnostics.Entity;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using CLIQAPIRemotePD.Extensions;
using Conversions.BRISANIA.CLIQAPI;
using Optional;
using Strings;

namespace Actions.DiagnosticsReport
{
    public class ReportNameGenerator : IReportNameGenerator
    {
        private readonly IDebuggableElementTypeProviderFactory _debuggableElementTypeProviderFactory;
        private readonly ICliqElementDiagnosticsProviderFactory _elementDiagnosticsProviderFactory;
        private readonly IAsicVersionProviderFactory _asicVersionProviderFactory;
        private readonly ICompanyCodeToTextConverter _companyCodeToTextConverter;
        private readonly IIsProgrammedProvider _isProgrammedProvider;

        public ReportNameGenerator(
            IDebuggableElementTypeProviderFactory debuggableElementTypeProviderFactory,
            ICliqElementDiagnosticsProviderFactory elementDiagnosticsProviderFactory,
            IAsicVersionProviderFactory asicVersionProviderFactory,
            ICompanyCodeToTextConverter companyCodeToTextConverter,
            IIsProgrammedProvider isProgrammedProvider)
        {
            _debuggableElementTypeProviderFactory = debuggableElementTypeProviderFactory;
            _elementDiagnosticsProviderFactory = elementDiagnosticsProviderFactory;
            _asicVersionProviderFactory = asicVersionProviderFactory;
            _companyCodeToTextConverter = companyCodeToTextConverter;
            _isProgrammedProvider = isProgrammedProvider;
        }

        /// <summary>
        /// Builds a name such as
        /// "&lt;type&gt;_gr-3_id-12_aaCode-&lt;text&gt;_&lt;cymenex&gt;_&lt;marking&gt;"; an
        /// unprogrammed element gets only "Cylinder_Unprogrammed" or "Key_Unprogrammed".
        /// </summary>
        public string Generate(CLIQAPIPDPort port)
        {
            ICliqElementDiagnosticsProvider provider = _elementDiagnosticsProviderFactory.Create(port);
            // Unprogrammed elements return before any request-presence, version or element-type
            // query is made.
            if (!_isProgrammedProvider.IsProgrammed(port))
            {
                return GetUnprogrammedFileName(port);
            }
            RequestPresenceEntity requestPresence = provider.GetRequestPresence();
            bool isAsic2 = _asicVersionProviderFactory.Create(port).GetElementAsicVersion().IsAsic2();
            Option<DebuggableElement> debuggableElementType = _debuggableElementTypeProviderFactory.Create(port).GetElementType();

            // A present element type becomes a prefix ending in '_'; without one the name starts
            // directly with "gr-".
            string elementType =
                debuggableElementType.Match(
                    et => $"{et}_",
                    () => string.Empty
                );

            int groupNumber = requestPresence.GroupNumber;
            int unitNumber = requestPresence.UnitNumber;
            short aaCode = requestPresence.AaCode;
            // The English profile is passed explicitly, so this part of the name does not vary
            // with a user language setting.
            string aaCodeText = _companyCodeToTextConverter.Convert((byte)aaCode, CliqUserLanguageProfile.English);
            
            string cymenex = requestPresence.Cymenex;
            // The suffix carries its own underscore: cymenex "AB12" gives "_AB12", while "????"
            // gives nothing.
            string cymenexMarkSuffix = IsCymenexDefined(cymenex) ? string.Concat('_', cymenex) : string.Empty;

            // The marking is read only when IsAsic2 holds, and it passes through
            // FormatRawEndOfStringRemove before the blank check below.
            string marking = isAsic2 ? NullTerminatedStringFormatter.FormatRawEndOfStringRemove(GetMarking(provider)) : string.Empty;
            string markingPrefix = string.IsNullOrWhiteSpace(marking) ? string.Empty : $"_{marking}";

            // With no element type, group 3, unit 12, cymenex "????" and no marking, the result is
            // "gr-3_id-12_aaCode-<text>".
            return $"{elementType}gr-{groupNumber}_id-{unitNumber}_aaCode-{aaCodeText}{cymenexMarkSuffix}{markingPrefix}";
        }

        private static string GetMarking(ICliqElementDiagnosticsProvider provider)
        {
            // Any exception from the marking request is swallowed, so a failed read only drops the
            // marking from the name.
            try
            {
                return provider.GetMarking().Marking;

            }
            catch
            {
                // ignored
            }
            return string.Empty;
        }

        private static bool IsCymenexDefined(string cymenex)
        {
            // An CYMENEX made only of '?' characters or whitespace counts as undefined, e.g. "????"
            // gives no suffix; a null CYMENEX throws here.
            return !string.IsNullOrWhiteSpace(cymenex.Replace('?', ' '));
        }

        private static string GetUnprogrammedFileName(CLIQAPIPDPort port)
        {
            // Only DataPort maps to "Cylinder"; every other port value yields "Key".
            string deviceName = (port == CLIQAPIPDPort.DataPort) ? "Cylinder" : "Key";
            return $"{deviceName}_Unprogrammed";
        }
    }
}
