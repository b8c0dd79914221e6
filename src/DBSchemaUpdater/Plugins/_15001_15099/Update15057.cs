/*
 * Registers a schema update that changes BackupsInfo.BackupFilename to varchar(150) and lets it
 * hold NULL. ApplyUpdate checks the connection, runs the ALTER synchronously and reports the
 * outcome as a bool, with any exception returned as false.
 */
#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15057 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {  
      #region Private Members
      private Guid _Guid;

      private DateTime _ReleaseDateTime;
      #endregion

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
      {
         get
         {
            return @"ALTER TABLE BackupsInfo to Change FileName";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15057;
         }
      }

      /// <summary>
      /// DateTime.MinValue marks the cached value as unset; the first read stores the fixed release
      /// date.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 6);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone copies the cached _Guid and _ReleaseDateTime into the clone.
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

            #region Alter Table
            // NULL is stated because ALTER COLUMN otherwise applies the session's default
            // nullability; if stored names exceed 150 characters, SQL Server refuses the change
            // rather than truncate them.
            string Query = @"ALTER TABLE BackupsInfo ALTER COLUMN BackupFilename varchar(150) NULL;";
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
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
