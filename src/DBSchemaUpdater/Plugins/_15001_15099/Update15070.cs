/*
 * Registers a schema update that creates a stored procedure inserting one row into
 * dbo.MechanicalPositions, each parameter matching a column of the same name. ApplyUpdate checks
 * the connection, runs the script, waits for the outcome and returns false on any exception.
 */
#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15070 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {  
      #region Private Members
      private Guid _Guid;

      private DateTime _ReleaseDateTime;
      #endregion

      public override Guid ID
      {
         get
         {
            // Computed from the namespace-qualified type name the first time it is read, then
            // served from _Guid.
            if (_Guid == Guid.Empty)
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return @"CREATE PROCEDURE [mechanicalPositions].[RestoreMechanicalPositionFromBackup]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15070;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 10);
            }

            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// Shallow copy; the cached ID and release date travel with the clone.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            #region Create Stored Procedures
            // @Name, @Marking, @AlternativeMarking and @Notes have no default, so SQL Server
            // rejects a call that leaves any of them out; the other parameters default to 0. The
            // column list and VALUES list pair by position, so their order must stay aligned when
            // a column is added.
            string Query = @"CREATE PROCEDURE [mechanicalPositions].[RestoreMechanicalPositionFromBackup]
    @IDInstallation int = 0,
   @IDSystem int = 0,
   @ID int = 0,
    @Name nvarchar (50),
    @Marking nvarchar (25),
    @AlternativeMarking nvarchar (25),
    @HasMechanicalKeys bit = 0,
    @Notes nvarchar(max),
    @CreationPlace tinyint = 0,
    @Deleted bit = 0,
    @HasKeyGroups bit = 0,
    @Lockings int = 0,
    @IDAux int = 0,
    @NextMechanicalKeyMarking int = 0,
    @RecordVersion int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.MechanicalPositions 
            (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, Notes, CreationPlace, Deleted,
            HasKeyGroups, Lockings, IDAux, NextMechanicalKeyMarking, RecordVersion)
   VALUES 
            (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @Notes, @CreationPlace, @Deleted,
            @HasKeyGroups, @Lockings, @IDAux, @NextMechanicalKeyMarking, @RecordVersion);
END;";
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Blocks until completion; an exception raised while waiting is caught below and
            // becomes false.
            task.Wait();
            return task.Result;

            #endregion
         }
         catch
         {
            // This is not required process.
            return false;
         }
      }
   }
}
