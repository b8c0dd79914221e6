/*
 * Lists three database targets in UpdateDatabaseType and declares a single asynchronous Update.
 * Update itself takes no UpdateDatabaseType argument.
 */
using System.Threading.Tasks;

namespace Interfaces.Entities.DbSchemaUpdater
{
    public enum UpdateDatabaseType
    {
        CliqExpress,
        SecureDatabase,
        Sessions
    }

    public interface IUpdateDatabaseSchema
    {
        Task Update();
    }
}
