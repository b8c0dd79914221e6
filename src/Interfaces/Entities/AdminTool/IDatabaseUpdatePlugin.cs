/*
 * Describes one schema update: a Guid ID, a description, a target SchemaVersion, release and
 * applied timestamps, and a settable Applied flag.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace Interfaces.Entities.AdminTool
{

    public interface IDatabaseUpdatePlugin
    {
        Guid ID { get; }
        string Description { get; }
        int SchemaVersion { get; }
        bool Applied { get; set; }
        DateTime ReleaseDateTime { get; }
        DateTime AppliedDateTime { get; set; }

        /// <summary>
        /// Receives an existing SqlConnection and returns a bool result.
        /// </summary>
        Task<bool> ApplyUpdateAsync(SqlConnection sqlConnection);

        IDatabaseUpdatePlugin Clone();
    }
}
