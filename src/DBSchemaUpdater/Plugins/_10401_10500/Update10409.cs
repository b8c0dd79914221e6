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
   /// Implements database schema update plugin for version 10409.
   /// </summary>
   public class Update10409 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
               // The ID is derived from the type name, so a rename gives a different ID.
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
            return "DROP PROCEDURE [aaKeys].[ResetTries]";
         }
      }

      /// <summary>
      /// Release schema version.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10409;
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
               // This date matches the other steps in the group, so the steps are ordered by
               // version, not by date.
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
            // The connection is checked first, so a closed connection never reaches the DROP.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // ResetTries is dropped without an existence check, so the step fails and returns
            // false if the procedure is absent.
            string updateQuery = "DROP PROCEDURE [aaKeys].[ResetTries];";
            Task<bool> response = DatabaseUtils.ExecuteNonQuery(connection, updateQuery);
            response.Wait();
            // Blocks until the DROP finishes and returns its boolean outcome.
            return response.Result;
         }
         catch
         {
            // The bare catch maps any exception to false.
            return false;
         }
      }
      #endregion
   }
}
