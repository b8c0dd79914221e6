/*
 * Declares the operations on a system's remote PDs: summaries and ranged reads by remote PD type,
 * single lookups, creation singly or by quantity, field edits, deletion, bulk load and update, and
 * programming. The remote PDs to program come back as dictionaries keyed by int with string
 * values. They are read either for a whole system, optionally narrowed by an order external id, or
 * for a from-to range.
 */
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Summaries;
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Programming;
using Optional;
using Types.Entities.CLIQ;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IRemotePDsTransceiverDispatcher
	{
		IRemotePDsSummaryByType GetRemotePDsSummaryByType(int idInstallation, int idSystem);
		IRemotePDsRangeInformation GetRemotePDsRangeByType(int idInstallation, int idSystem, RemotePDType remotePDType, int rangeFrom, int rangeTo);
		IRemotePD GetRemotePDByID(int idInstallation, int idSystem, int idRemotePD);
		Task<IRemotePD> CreateRemotePDAsync(int idInstallation, int idSystem, RemotePDType type);
		Task<int> CreateRemotePDRangeAsync(int idInstallation, int idSystem, RemotePDType type, int quantity);
		Task DeleteRemotePDAsync(int idInstallation, int idSystem, int idRemotePD);
		Task<int> SetRemotePDField(int idInstallation, int idSystem, int idRemotePD, int recordVersion, int idField, object oldValue, object newValue);
		Task<Dictionary<int, string>> GetRemotePDsToProgramAsync(int idInstallation, int idSystem, Option<string> orderExternalId);
		Dictionary<int, string> GetRemotePDsRangeToProgram(int idInstallation, int idSystem, int rangeFrom, int rangeTo);
		/// <summary>
		/// The marking is optional and reprogramRemotePD is passed as a flag; the outcome comes
		/// back as a programming-result object.
		/// </summary>
		Task<IRemotePDProgrammingResult> ProgramRemotePDAsync(int idInstallation, int idSystem, int idRemotePD, Option<string> marking, bool reprogramRemotePD);
		void CancelLoad();
		Task<IEntityList<IRemotePD>> GetAllRemotePDsByIDSystemAsync(int idInstallation, int idSystem);
		Task UpdateRemotePDAsync(IRemotePD remotePD);
		Task DeleteRemotePDsBySystemAsync(int idInstallation, int idSystem);
	}
}
