using System;
using System.Collections.ObjectModel;
using CustomExceptions.Entities.General;
using CustomExceptions.Entities.SearchMarkings;
using CustomExceptions.Entities.System;
using DataModel.Misc.System;
using OnlineSOs.Entities.SubEntities.System;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.SearchMarkings;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Misc.Systems;
using OnlineSOUtils.Conversions;
using Types.Entities.Systems;
using Types.General;
using Types.Systems;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class SystemSOConversionsTests
    {
        [Fact]
        public void CreationInformationGoesToTheServiceAndBack()
        {
            var created = new DateTime(2024, 3, 1, 10, 0, 0, DateTimeKind.Utc);
            var model = new SystemCreationInformation { ProgramType = HistoricalProgramType.Factory, Username = "ana", DateTime = created, IDInstallationCreated = 7 };

            var so = SystemSOConversions.SystemCreationInformationTOSystemCreationInformationSO(model);
            Assert.Equal(HistoricalProgramSOType.Factory, so.ProgramType);

            var back = SystemSOConversions.SystemCreationInformationSOTOSystemCreationInformation(so);
            Assert.Equal(HistoricalProgramType.Factory, back.ProgramType);
            Assert.Equal(created.ToLocalTime(), back.DateTime);
            Assert.Equal("ana", back.Username);
            Assert.Equal(7, back.IDInstallationCreated);
        }

        [Fact]
        public void MissingTimesBecomeMinValueAndUnknownProgramsThrow()
        {
            var back = SystemSOConversions.SystemCreationInformationSOTOSystemCreationInformation(new SystemCreationInformationSO { ProgramType = HistoricalProgramSOType.None });
            Assert.Equal(DateTime.MinValue, back.DateTime);

            var use = SystemSOConversions.SystemUseInformationSOToSystemUseInformation(new SystemUseInformationSO { InUse = true });
            Assert.Equal(DateTime.MinValue, use.InUseSince);

            Assert.Throws<HistoricalProgramTypeNotValidException>(() => MiscSOConversions.HistoricalProgramToHistoricalProgramSO(HistoricalProgramType.Host));
            Assert.Throws<HistoricalProgramTypeNotValidException>(() => MiscSOConversions.HistoricalProgramSOToHistoricalProgram((HistoricalProgramSOType)3));
        }

        [Fact]
        public void SystemTypeBytesAcceptOnlyTheServiceTypes()
        {
            Assert.Equal(SystemSOType.LSM, SystemSOConversions.ByteToSystemSOType(SystemSOConversions.SystemSOTypeToByte(SystemSOType.LSM)));
            Assert.Equal(SystemType.eCLIQ, SystemSOConversions.SystemSOTypeToSystemType(SystemSOConversions.SystemTypeToSystemSOType(SystemType.eCLIQ)));

            Assert.Throws<SystemTypeNotValidException>(() => SystemSOConversions.ByteToSystemSOType(0));
            Assert.Equal(SystemSOType.None, SystemSOConversions.ByteToSystemSOType(0, true));
            Assert.Equal(SystemType.CLIQGo, SystemSOConversions.SystemSOTypeToSystemType(SystemSOConversions.SystemTypeToSystemSOType(SystemType.CLIQGo)));
            Assert.Throws<SystemTypeNotValidException>(() => SystemSOConversions.SystemTypeToSystemSOType(SystemType.Mechanical));
        }

        [Fact]
        public void CylinderTypesFallBackToUndefinedOnlyTowardTheService()
        {
            Assert.Equal(SystemCylinderSOType.Undefined, SystemSOConversions.SystemCylinderTypeToSystemCylinderSOType(SystemCylinderType.Unknown));
            Assert.Equal(SystemCylinderType.Radial, SystemSOConversions.SystemCylinderSOTypeToSystemCylinderType(SystemCylinderSOType.Radial));
            Assert.Equal(SystemCylinderType.Others, SystemSOConversions.SystemCylinderSOTypeToSystemCylinderType(SystemCylinderSOType.Others));
            Assert.Throws<SystemCylinderTypeNotValidException>(() => SystemSOConversions.SystemCylinderSOTypeToSystemCylinderType(SystemCylinderSOType.Unknown));

            Assert.Equal(SystemCylinderSOType.Axial, SystemSOConversions.ByteToSystemCylinderSOType(SystemSOConversions.SystemCylinderSOTypeToByte(SystemCylinderSOType.Axial)));
            Assert.Throws<SystemCylinderTypeNotValidException>(() => SystemSOConversions.ByteToSystemCylinderSOType(SystemSOConversions.SystemCylinderSOTypeToByte(SystemCylinderSOType.Undefined)));
        }

        [Fact]
        public void SearchResultsKeepTheirOrderAndRefuseUnknownElements()
        {
            var result = new SearchMarkingsResultSO { IDInstallation = 3, IDSystem = 9, Details = new ObservableCollection<SearchMarkingsResultDetailsSO>() };
            result.Details.Add(new SearchMarkingsResultDetailsSO { Marking = "A1", ElementType = SearchMarkingsResultElementTypeSO.ComponentKey });
            result.Details.Add(new SearchMarkingsResultDetailsSO { Marking = "B2", ElementType = SearchMarkingsResultElementTypeSO.ComponentCylinder });
            var results = new SearchMarkingsResultsSO { Filter = "A" };
            results.Results.Add(result);

            var converted = SystemSOConversions.SearchMarkingsResultsSOToSearchMarkingsResults(results);

            Assert.Equal(9, converted.Results[0].SystemID);
            Assert.Equal("B2", converted.Results[0].Details[1].Marking);
            Assert.Equal(SearchMarkingsResultElementType.ComponentKey, converted.Results[0].Details[0].ElementType);

            result.Details[1].ElementType = SearchMarkingsResultElementTypeSO.Unknown;
            Assert.Throws<SearchMarkingsElementTypeNotValidException>(() => SystemSOConversions.SearchMarkingsResultsSOToSearchMarkingsResults(results));
        }

        [Fact]
        public void ASystemOrAnInstallationFoundStaysWhatItIs()
        {
            var result = new SearchMarkingsResultSO { Details = new ObservableCollection<SearchMarkingsResultDetailsSO>() };
            result.Details.Add(new SearchMarkingsResultDetailsSO { Marking = "S1", ElementType = SearchMarkingsResultElementTypeSO.System });
            result.Details.Add(new SearchMarkingsResultDetailsSO { Marking = "I1", ElementType = SearchMarkingsResultElementTypeSO.Installation });
            var results = new SearchMarkingsResultsSO { Filter = "1" };
            results.Results.Add(result);

            var converted = SystemSOConversions.SearchMarkingsResultsSOToSearchMarkingsResults(results);

            Assert.Equal(SearchMarkingsResultElementType.System, converted.Results[0].Details[0].ElementType);
            Assert.Equal(SearchMarkingsResultElementType.Installation, converted.Results[0].Details[1].ElementType);
        }
    }
}
