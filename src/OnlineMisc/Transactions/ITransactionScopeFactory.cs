/*
 * Creates TransactionScope instances, and the caller disposes each one it receives.
 */
using System.Transactions;

namespace OnlineMisc.Transactions
{
	public interface ITransactionScopeFactory
	{
		TransactionScope Create();
	}
}
