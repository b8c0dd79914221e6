/*
 * Declares bootloader operations: summaries and ranged listing by bootloader type, lookup by id,
 * creation from new-bootloader information, deletion, and field edits that take the record version
 * and old and new values.
 */
using System.Threading.Tasks;
using Interfaces.Collections;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Services.Replies;
using Types.Entities.ElectronicProducts;
using Types.General;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
	public interface IBootloadersEntityContainer
	{
		IBootloadersSummaryByType GetBootloadersSummaryByType();
		IBootloadersRangeInformation GetBootloadersRangeByType(BootloaderType bootloaderType, int rangeFrom, int rangeTo);
		IBootloader GetBootloaderByID(int idBootloader);
		Task<IBootloader> CreateBootloaderAsync(INewBootloaderInformation newBootloaderInformation);
		Task DeleteBootloaderAsync(int idBootloader);
		/// <summary>
		/// Returns a view of the bootloaders of one type that can be assigned to electronic
		/// products for a company code.
		/// </summary>
		Task<IEntityView<IBootloader>> GetElectronicProductAssignableBootloadersAsync(AACompanyCode aaCompanyCode, BootloaderType bootloaderType);
		int SetBootloaderField(int idBootloader, int recordVersion, int idField, object oldValue, object newValue);
	}
}
