/*
 * Declares mapping a database field name to its integer index.
 */
namespace Interfaces.DataAccess
{
	public interface IDBFieldIndexRetriever
	{
		int GetFieldIndex(string fieldName);
	}
}
