/*
 * Creates transaction scopes that join an ambient transaction or start a new one, with the largest
 * timeout the machine allows and ReadCommitted isolation unless another level is given.
 */
using System.Transactions;

namespace CLIQAPIUtils.Transactions
{
    public static class TransactionScopeManager
    {
        public static TransactionScope GenerateTransactionScope()
        {
            var transactionOptions = new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted, Timeout = TransactionManager.MaximumTimeout };
            return new TransactionScope(TransactionScopeOption.Required, transactionOptions);
        }

        /// <summary>
        /// With Required, joining an ambient transaction whose isolation level differs from the one
        /// given throws ArgumentException.
        /// </summary>
        public static TransactionScope GenerateTransactionScope(IsolationLevel isolationLevel)
        {
            var transactionOptions = new TransactionOptions { IsolationLevel = isolationLevel, Timeout = TransactionManager.MaximumTimeout };
            return new TransactionScope(TransactionScopeOption.Required, transactionOptions);
        }
    }
}
