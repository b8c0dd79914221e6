/*
 * Declares a readable and writable flag telling whether changes are pending.
 */
namespace Interfaces.DataContainers.ChangeTracker
{
	public interface IPendingChangesIndicator
	{
		bool PendingChanges { get; set; }
	}
}
