#region Used namespaces

using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._10401_10500
{
   /// <summary>
   /// Implements database schema update plugin for version 10411.
   /// </summary>
   public class Update10411 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Fields

      /// <summary>
      /// Plugin ID field.
      /// </summary>
      private Guid _Guid;

      /// <summary>
      /// Release date & time field.
      /// </summary>
      private DateTime _ReleaseDateTime;

      #endregion

      #region Public Propeties

      /// <summary>
      /// Plugin ID.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The ID is name-derived and cached on first read.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }

      /// <summary>
      /// Plugin description.
      /// </summary>
      public override string Description
      {
         get
         {
            return "DROP PROCEDURE [aaKeys].[IncPUKTries]";
         }
      }

      /// <summary>
      /// Release schema version.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10411;
         }
      }

      /// <summary>
      /// Release date and time.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               // The same release date is used across this group; the schema version orders the
               // steps.
               _ReleaseDateTime = new DateTime(2015, 12, 21);
            }
            return _ReleaseDateTime;
         }
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// Creates a shallow copy of the object.
      /// </summary>
      /// <returns></returns>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)base.MemberwiseClone();
      }

      /// <summary>
      /// Perform a database update against the update connection object
      /// </summary>
      /// <param name="connection">Update connection object.</param>
      /// <returns>true on success, false on failure.</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // An unready connection returns false before anything is dropped.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // There is no IF EXISTS guard, so running this a second time fails because IncPUKTries
            // is already gone.
            string updateQuery = "DROP PROCEDURE [aaKeys].[IncPUKTries]"; 
            Task<bool> response = DatabaseUtils.ExecuteNonQuery(connection, updateQuery);
            response.Wait();
            // The result reflects only whether the DROP succeeded.
            return response.Result;
         }
         catch
         {
            // Every exception is reported as false, with no detail.
            return false;
         }
      }
      #endregion
   }
}
