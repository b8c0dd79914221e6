/*
 * Declares a container with an id that returns typed entity containers by generic type, exposes a
 * system-loader progress tracker and clears its data.
 */
using Interfaces.DataContainers.SystemLoaders.SystemLoadersProgressTracker;

namespace Interfaces.DataContainers
{
	public interface IDataContainer
	{
		string GetContainerID();
		TEntityContainer GetEntityContainer<TEntityContainer>();
		ISystemLoaderProgressTracker SystemLoaderProgressTracker { get; }
		void ClearData();
	}
}
