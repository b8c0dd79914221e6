using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Summaries;
using Interfaces.Programming;

using Optional;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Types.Entities.CLIQ;

namespace Interfaces.Services
{
    /// <summary>
    /// Interface for the Service to work with RemotePDs.
    /// </summary>
    public interface IRemotePDsService
    {
        /// <summary>
        /// Gets bucket summary where there is information about how many remote PDs there are for each type.
        /// </summary>
        /// <returns>The remote PDs summary by type.</returns>
        IRemotePDsSummaryByType GetRemotePDsSummaryByType ( );

        /// <summary>
        /// Get the remote PDs range by type.
        /// </summary>
        /// <param name="remotePDType">The type of remote PD.</param>
        /// <param name="rangeFrom">Start of range.</param>
        /// <param name="rangeTo">End of range.</param>
        /// <returns>Range information of remote PDs by type.</returns>
        IRemotePDsRangeInformation GetRemotePDsRangeByType ( RemotePDType remotePDType , int rangeFrom , int rangeTo );

        /// <summary>
        /// GetRemotePD.
        /// </summary>
        /// <param name="idRemotePD">ID remotePD</param>
        /// <returns>IRemotePD</returns>
        Task<IRemotePD> GetRemotePDByIDAsync ( int idRemotePD );

        /// <summary>
        /// GetRemotePD.
        /// </summary>
        /// <param name="idRemotePD">ID remotePD</param>
        /// <returns>IRemotePD</returns>
        IRemotePD GetRemotePDByID ( int idRemotePD );

        /// <summary>
        /// GetRemotePDToProgram.
        /// </summary>
        /// <returns>Dictionary of remote PD. First parameter of Dictionary is Id,  second is marking with number info.</returns>
        Task<Dictionary<int , string>> GetRemotePDsToProgramAsync ( );

        /// <summary>
        /// GetRemotePDToProgram by Range.
        /// </summary>
        /// <param name="rangeFrom">Start of range</param>
        /// <param name="rangeTo">End of range</param>
        /// <returns>Dictionary of remote PD. First parameter of Dictionary is Id,  second is marking with number info.</returns>
        Dictionary<int , string> GetRemotePDsRangeToProgram ( int rangeFrom , int rangeTo );

        /// <summary>
        /// Programs the remote pd.
        /// </summary>
        /// <param name="idRemotePD">The id remote pd.</param>
        /// <param name="reprogramRemotePD">if set to <c>true</c> [reprogram remote pd].</param>
        Task<IRemotePDProgrammingResult> ProgramRemotePDAsync ( int idRemotePD , Option<string> marking , bool reprogramRemotePD = false );

        /// <summary>
        /// The creation of a remote PD consists in which the remote PD will be added to system, but can be removed by the user.
        /// The creation is only final when the system is saved.
        /// </summary>
        /// <param name="type">Type of remotePD</param>
        /// <returns>Interface IRemotePD</returns>
        Task<IRemotePD> CreateRemotePDAsync ( RemotePDType type );

        /// <summary>
        /// Create Range of remote PDs.
        /// </summary>
        /// <param name="type">Type of remote PD.</param>
        /// <param name="quantity">Amount of remote PDs to be created.</param>
        /// <returns>Number of remote PDs created.</returns>
        Task<int> CreateRemotePDRangeAsync ( RemotePDType type , int quantity );

        /// <summary>
        /// Removes the remote PD from the system and from database.
        /// </summary>
        /// <param name="idRemotePD">The ID of the remote PD that's going to be removed.</param>
        Task DeleteRemotePDAsync ( int idRemotePD );

        /// <summary>
        /// Set new value in RemotePD
        /// </summary>
        /// <param name="idRemotePD">RemotePD ID</param>
        /// <param name="recordVersion">RemotePD Version</param>
        /// <param name="idField">RemotePD field id</param>
        /// <param name="oldValue">Remote PD old Value</param>
        /// <param name="newValue">Remote PD new Value</param>
        /// <returns>Integrity update on server.</returns>
        Task<int> SetRemotePDField ( int idRemotePD , int recordVersion , int idField , object oldValue , object newValue );
    }
}
