/*
 * Schema step 10544 creates [systems].[SetSystemImage], which stores a binary image on one Systems
 * row and returns the incremented RecordVersion through an output parameter. The identity, version
 * and release date are exposed as cached properties. ApplyUpdate runs the CREATE once on the given
 * connection and returns false on any failure.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10544 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default(Guid);

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create stored procedure [systems].[SetSystemImage]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10544;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Assigned on the first read only; later reads reuse the cached value.
                    _ReleaseDateTime = new DateTime(2015, 2, 2);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is executed unless the connection is ready for a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // @ID and @IDInstallation default to 0 and @SystemImage defaults to null, so a
                // call that omits the image writes NULL into Image on the matched row. The new
                // version is read back through OUTPUT INSERTED into a table variable. With no
                // matching row, @NewRecordVersion is never assigned and keeps its value from
                // entry.
                string commandText = "CREATE PROCEDURE [systems].[SetSystemImage]\r\n" + 
"   @ID int = 0,\r\n" + 
"    @IDInstallation int   = 0,\r\n" + 
"    @SystemImage varbinary(max) = null,\r\n" + 
"   @NewRecordVersion int OUTPUT\r\n" + 
"AS\r\n" + 
"BEGIN\r\n" + 
"   SET NOCOUNT OFF;\r\n" + 
"\r\n" + 
"   DECLARE @TempTable TABLE (RecordVersion int)   \r\n" + 
"\r\n" + 
"    UPDATE dbo.Systems SET Image = @SystemImage, REcordVersion = RecordVersion + 1 \r\n" + 
"      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" + 
"      WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)\r\n" + 
"\r\n" + 
"   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" + 
"END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Synchronous wait; an exception here is caught and the step reports false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
