using Interfaces.Collections;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.Services.Replies;

using System.Threading.Tasks;
using Types.ElectronicProducts.Firmwares;
using Types.General;

namespace Interfaces.Services
{
    /// <summary>
    /// Servicio para el acceso a los firmwares.
    /// </summary>
    public interface IFirmwaresService
    {
        /// <summary>
        /// Obtiene información del rango del tipo de firmware elegido.
        /// </summary>
        /// <param name="firmwareType">El tipo de firmware.</param>
        /// <param name="rangeFrom">Inicio para obtener los elementos.</param>
        /// <param name="rangeTo">Fin para obtener los elementos.</param>
        /// <returns>La información del rango de firmware por tipo.</returns>
        IFirmwaresRangeInformation GetFirmwaresRangeByType(FirmwareType firmwareType, int rangeFrom, int rangeTo);

        /// <summary>
        /// Establece un nuevo valor a uno de los campos de un firmware.
        /// </summary>
        /// <param name="idFirmware">Identificador del firmware.</param>
        /// <param name="idField">Identificador del campo.</param>
        /// <param name="recordVersion">Version del fregistro.</param>
        /// <param name="oldValue">Valor antiguo del campo.</param>
        /// <param name="newValue">Valor nuevo del campo.</param>
        /// <returns>El resultado de la operación</returns>
        int SetFirmwareField(int idFirmware, int recordVersion, int idField, object oldValue, object newValue);

        /// <summary>
        /// Obtiene un firmware por id de forma asíncrona.
        /// </summary>
        /// <param name="idFirmware">El id del firmware.</param>
        /// <returns>El firmware.</returns>
        Task<IFirmware> GetFirmwareByIDAsync(int idFirmware);

        /// <summary>
        /// Obtiene un firmware por id de forma síncrona.
        /// </summary>
        /// <param name="idFirmware">El id del firmware.</param>
        /// <returns>El firmware.</returns>
        IFirmware GetFirmwareByID(int idFirmware);

        /// <summary>
        /// Obtiene el resumen de firmwares por tipo.
        /// </summary>
        /// <returns>El resumen de firmwares por tipo.</returns>
        IFirmwaresSummaryByType GetFirmwaresSummaryByType();


        /// <summary>
        /// Obtiene la lista de los firmwares asignables a un producto electrónico
        /// </summary>
        /// <param name="aaCompanyCode">El código de empresa de los firmwares a obtener.</param>
        /// <param name="firmwareType">El tipo de firmware de los firmwares a obtener.</param>
        /// <returns>La lista de firmwares disponibles para ser asignados a un producto electrónico.</returns>
        Task<IEntityView<IFirmware>> GetElectronicProductAssignableFirmwaresAsync(AACompanyCode aaCompanyCode,
                                                                                   FirmwareType firmwareType);

        /// <summary>
        /// Create a new firmware.
        /// </summary>
        /// <returns>The created firmware.</returns>
        Task<IFirmware> CreateFirmwareAsync ( INewFirmwareInformation newFirmwareInformation );


        /// <summary>
        /// Delete the firmware with the given ID.
        /// </summary>
        /// <param name="idFirmware">The firmware id.</param>
        Task DeleteFirmwareAsync ( int idFirmware );

        /// <summary>
        /// Get the digit number of firmwares by type.
        /// </summary>
        /// <param name="type">The firmware type.</param>
        /// <param name="aaCompanyCode">The brand/company code to count the firmwares.</param>
        /// <returns>The total number of firmwares that is of the type provided.</returns>
        Task<int> CountFirmwaresByTypeAsync ( FirmwareType type , AACompanyCode aaCompanyCode);

        /// <summary>
        /// Updates the properties of the firmware.
        /// </summary>
        /// <param name="firmware">The firmware and its modified properties.</param>
        Task UpdateFirmwareAsync ( IFirmware firmware );

        /// <summary>
        /// Create a new firmware binary data.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task CreateElectronicProductBinaryDataAsync ( IFirmware firmware );

        /// <summary>
        /// Update a firmware binary data.
        /// </summary>
        /// <returns>Nothing.</returns>
        Task UpdateElectronicProductBinaryDataAsync ( IFirmware firmware );

        /// <summary>
        /// Delete the binary data of the given firmware.
        /// </summary>
        /// <param name="firmware">The firmware.</param>
        Task DeleteElectronicProductBinaryDataAsync ( IFirmware firmware );

        /// <summary>
        /// Get the last subVersion of an specific firmware that had the same MajorVersion of the target firmware
        /// </summary>
        /// <param name="firmware">The firmware with the MajorVersion to compare</param>
        /// <returns>The last SubVersion or -1 in case of not exist previously</returns>
        Task<int> GetLastMinorVersionByMajorVersionAsync(IFirmware firmware);
    }
}
