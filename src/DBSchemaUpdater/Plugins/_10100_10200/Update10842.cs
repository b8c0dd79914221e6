/*
 * Registers one schema update that adds a required ProgramType column to dbo.Sessions. The next
 * update's CreateSession procedure writes this column, so it needs this update applied first.
 * ApplyUpdate checks the connection, runs the ALTER TABLE synchronously and returns the execution
 * result, with any exception turned into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10842 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // Derived once from the namespace constant and this type's full name.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Add the ProgramType field to the Sessions Table"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10842; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 15);
            return _ReleaseDateTime;
         }
      }
      private DateTime _ReleaseDateTime;

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }      

      public override Boolean ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // NOT NULL together with DEFAULT 0 fills existing rows with 0, so the column can be
            // added to a table that already has rows. Adding it again fails because the column
            // exists, and ApplyUpdate then returns false.
            string sql = "ALTER TABLE dbo.Sessions ADD ProgramType TinyInt NOT NULL DEFAULT 0;";
            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // Waits so the caller gets the result only after the table change has run.
            ExecuteNonQueryTask.Wait();
            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
