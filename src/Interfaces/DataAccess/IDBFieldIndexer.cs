/*
 * Declares generating field indexes from a retriever and reporting whether initialization has
 * happened.
 */
namespace Interfaces.DataAccess
{
	public interface IDBFieldIndexer
	{
		void GenerateFieldIndexes(IDBFieldIndexRetriever data);

		bool IsInitialized { get; }
	}
}
