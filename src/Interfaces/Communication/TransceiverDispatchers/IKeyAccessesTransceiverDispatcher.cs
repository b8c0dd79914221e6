/*
 * Declares the calls for reading and changing key-to-cylinder access data of one system, each
 * addressed by an installation id and a system id. Lockchart data is read as totals or as
 * fragments whose size is set by separate key and cylinder data-size descriptors. Overloads add a
 * nullable cylinder group id to the fragment reads.
 */
using System.Collections.Generic;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Messages.Accesses;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IKeyAccessesTransceiverDispatcher
	{
		bool NeedsToRemoveDynamicFullAccesses(int idInstallation, int idSystem, int[] keyIds);
		LockchartTotalItemsSo GetLockchartTotalItems(int idInstallation, int idSystem);
		LockchartFragmentSo GetLockchartFragment(int idInstallation, int idSystem, int keyGroupId, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize);
		LockchartFragmentSo GetLockchartFragment(int idInstallation, int idSystem, int keyGroupId, int? cylinderGroupId, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize);
		KeyGroupLockchartFragmentSo GetKeyGroupLockchartFragment(int idInstallation, int idSystem, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize);
		KeyGroupLockchartFragmentSo GetKeyGroupLockchartFragment(int idInstallation, int idSystem, int? cylinderGroupId, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize);
		CylinderGroupLockchartFragmentSo GetCylinderGroupLockchartFragment(int idInstallation, int idSystem, int keyGroupId, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize);
		KeyAndCylinderGroupLockchartFragmentSo GetKeyAndCylinderGroupLockchartFragment(int idInstallation, int idSystem, DataSizeSo keyDataSize, DataSizeSo cylinderDataSize);
		/// <summary>
		/// Sends a batch of authorization changes for the system and reports the outcome as a bool.
		/// </summary>
		bool UpdateAccess(int idInstallation, int idSystem, List<AuthorizationChangeDto> changes);
	}
}
