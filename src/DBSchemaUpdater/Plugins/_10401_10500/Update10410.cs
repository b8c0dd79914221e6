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
   /// Implements database schema update plugin for version 10410.
   /// </summary>
   public class Update10410 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
               // The ID is derived from the type name, so renaming the class or moving its
               // namespace changes the ID this step is recorded under.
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
            return "DROP COLUMN PIN PUK from AAKEYS";
         }
      }

      /// <summary>
      /// Release schema version.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10410;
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
               // Only the date part is set, so the release time is always midnight.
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
            // The readiness check runs before any SQL, so an unusable connection yields false
            // without an attempt to run the ALTER.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string updateQuery = "ALTER TABLE AAKeys DROP Column PINTries, PUKTries;"; 
            // Wait blocks until the command finishes; any exception it raises is caught below and
            // reported as false.
            Task<bool> response = DatabaseUtils.ExecuteNonQuery(connection, updateQuery);
            response.Wait();
            // The result comes from ExecuteNonQuery, not from a row count, so a statement that
            // touches no rows can still report true.
            return response.Result;
         }
         catch
         {
            return false;
         }
      }
      #endregion
   }
}
