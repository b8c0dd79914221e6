/*
 * Registers schema step 15066, which rewrites GetNextSystemToPublish to hand out one pending
 * publishing request and mark it as taken. The metadata getters cache their values on the first
 * read. ApplyUpdate executes the ALTER script and blocks until it completes.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15066 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Members & Properties
      private Guid _Guid = Guid.Empty;
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }
      public override string Description
      { get { return "Update Store PROCEDURE [publishingRequests].[GetNextSystemToPublish]"; } }

      public override int SchemaVersion
      { get { return 15066; } }

      private DateTime _ReleaseDateTime = DateTime.MinValue;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 7);
            }
            return _ReleaseDateTime;
         }
      }



      #endregion

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         // Check the connection
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }


            // The procedure reads the ID of one Status 1 row, returns that row as a result set,
            // and then sets its Status to 2. It runs with no transaction and no lock hints, so the
            // read and the update are separate statements. When no row has Status 1, the subquery
            // yields NULL, the select returns no rows, and the update changes nothing.
            string script = @"ALTER PROCEDURE [publishingRequests].[GetNextSystemToPublish]
AS    
BEGIN
    DECLARE @ID as int = 0;
SET @ID = (select TOP 1 PublishingRequestID FROM dbo.PublishingRequests Where Status = 1 )
select * FROM dbo.PublishingRequests Where PublishingRequestID = @ID
    Update dbo.PublishingRequests set Status=2 where PublishingRequestID = @ID
   END;";

            Task<bool> taskUpdate = DatabaseUtils.ExecuteNonQuery(connection, script);
            taskUpdate.Wait();

            return taskUpdate.Result;


         }
         catch
         {
            return false;
         }
      }

   }
}
