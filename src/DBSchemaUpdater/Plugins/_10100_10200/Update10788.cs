/*
 * Registers schema version 10788 as a database update plugin that redefines the stored procedure
 * handing out electronic key IDs. ApplyUpdate checks the connection, runs the ALTER PROCEDURE
 * script synchronously and reports success as a bool. Any failure becomes false rather than an
 * exception. The identity GUID and release date are computed on first read and cached, and the
 * applied state is kept in the base class.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10788 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implemented Interface

      #region IDatabaseUpdatePlugin

      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            // The GUID is built from the full type name, so renaming or moving the class changes
            // its input.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "  ALTER PROCEDURE [systemCounters].[GetNextIDElectronicKey]   adjust counter "; }
      }
      public override int SchemaVersion
      {
         get
         {
            return 10788;
         }
      }
		
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 3, 29);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone is shallow, so the clone also carries the cached ID and release date.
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
            // The new procedure uses @KeyRange as the step when it is above 1, else 1. It returns
            // the counter value before the increment: with NextIDElectronicKey 100 and @KeyRange
            // 5, the stored counter becomes 105 and 100 is output. If no row matches, the output
            // stays NULL.
            string updateStoreProcedure = @"   ALTER PROCEDURE [systemCounters].[GetNextIDElectronicKey]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @KeyRange int = 0,
   @NewIDElectronicKey int output
AS
BEGIN
   SET NOCOUNT ON;

   -- check if we have to jump a @KeyRange number 
   DECLARE @Step int
   SET @Step = CASE WHEN @KeyRange > 1 THEN @KeyRange ELSE 1 END
   SET @NewIDElectronicKey = NULL

   UPDATE SystemCounters SET @NewIDElectronicKey = NextIDElectronicKey = NextIDElectronicKey + @Step WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
   SET @NewIDElectronicKey = @NewIDElectronicKey - @Step
END   ;";

            Task<bool> doTask = DatabaseUtils.ExecuteNonQuery(connection, updateStoreProcedure);
            // Waiting blocks the caller. A failure inside the task surfaces here as an exception,
            // which the catch below turns into false.
            doTask.Wait();
            return doTask.Result;
         }
         catch
         {
            return false;
         }
      }

      #endregion IDatabaseUpdatePlugin

      #region DatabaseUpdatePluginBase

      /// <summary>
      /// These explicit interface members only forward to the base class's state.
      /// </summary>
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

      #endregion DatabaseUpdatePluginBase

      #endregion Implemented Interface

      #region Constructor

      public Update10788()
      {
      }

      #endregion Constructor
   }
}
