/*
 * Changes the Installations table's Name column to nchar(100) as schema step 10256. ID and
 * ReleaseDateTime each fill a private field on first read and return that field afterwards.
 * ApplyUpdate checks the connection and runs one ALTER TABLE statement through DatabaseUtils. It
 * then blocks on the returned task and passes its boolean on, and any exception becomes false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   public class Update10256 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Members
      // I don't use lazy here beacasue I want to prevent all plugins creation during initialization.
      private Guid _Guid;
      /// <summary>
      /// default(DateTime) marks this field as unset until the ReleaseDateTime getter fills it.
      /// </summary>
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // GetType() reads the runtime type, so the Guid comes from this class's full name
               // combined with GuidUtils.DnsNamespace.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Change Installations Name to nchar(100)";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10256;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 11, 19);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion

      #region Public Methods
      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone also copies _Guid and _ReleaseDateTime, so a clone taken after the
         // first read keeps the cached values instead of computing them again.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            string sqCommand = @"ALTER TABLE Installations ALTER COLUMN Name nchar(100);";

            var result = DatabaseUtils.ExecuteNonQuery(connection, sqCommand);
            // Wait blocks until the command finishes. A fault in the task is rethrown here and
            // handled by the catch below.
            result.Wait();

            return result.Result;
         }
         catch
         {
         }

         return false;
      }

      #region for Migrate
      /// <summary>
      /// Forwards to the base class, so the interface and DatabaseUpdatePluginBase share one
      /// Applied flag.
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
      #endregion
      #endregion
   }
}
