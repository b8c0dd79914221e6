using System;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using Xunit;

namespace Backend.Tests.SchemaUpdaterCommon
{
    public class DatabaseUtilsTests
    {
        [Fact]
        public void WithoutAnOpenConnectionQueriesFailEachInItsOwnWay()
        {
            using (var closed = new SqlConnection("Data Source=localhost,1;Connection Timeout=1"))
            {
                Assert.False(DatabaseUtils.IsConnectionReadyForExecuteACommand(null));
                Assert.False(closed.IsConnectionReadyForExecuteACommand());
                // The schema version readers take 0 for "no rows" and null for "failed".
                Assert.Equal(0, DatabaseUtils.ExecuteQueryValue<int>(closed, "SELECT 1").Result);
                Assert.Null(DatabaseUtils.ExecuteQuery(closed, "SELECT 1").Result);
                Assert.Throws<AggregateException>(() => closed.ExecuteNonQuery("SELECT 1").Wait());
            }
        }
    }
}
