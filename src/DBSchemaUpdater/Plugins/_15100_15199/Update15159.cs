/*
 * Defines the update plugin for schema version 15159, which creates a stored procedure that sets a
 * bit output parameter to 1 when dbo.Customers has a row with the given ID and to 0 otherwise.
 * ApplyUpdate first asks DatabaseUtils whether the connection can run a command. It then sends the
 * whole CREATE script as one non-query and blocks until that finishes, turning any exception into
 * false. The ID and release time are computed on first read and cached in private fields.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15159 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The ID is derived from the full type name under the DNS namespace value, so
               // renaming or moving the class changes the input and gives the plugin a different
               // ID.
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }
      private DateTime _ReleaseDateTime;
      public override string Description
      {
         get { return "CREATE PROCEDURE [customers].[ExistsCustomerByID]"; }
      }

      public override int SchemaVersion
      {
         get { return 15159; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 11, 22);
            }
            return _ReleaseDateTime;
         }
      }
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            #region CreateSP ExistsCustomerByID
            // Because this is CREATE rather than ALTER, the server rejects the script if the
            // procedure already exists. For example, @ID = 5 with a matching customer row yields
            // @Result = 1.
            string sqlCommand = @"CREATE PROCEDURE [customers].[ExistsCustomerByID]
    @ID int,
   @Result bit output
AS
BEGIN
   SET NOCOUNT ON;

   If EXISTS (SELECT ID FROM dbo.Customers WHERE ID = @ID)
      Set @Result = 1
   ELSE
      Set @Result = 0
END;
";
            #endregion CreateSP ExistsCustomerByID
            Task<bool> taskWait = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Wait blocks the calling thread; a faulted task rethrows here and the catch below
            // maps that to false.
            taskWait.Wait();
            return taskWait.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
