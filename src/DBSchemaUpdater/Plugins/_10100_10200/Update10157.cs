/*
 * Schema update plugin for version 10157 that redefines [aaKeys].[ResetTries]. The procedure
 * zeroes PINTries and PUKTries on the AAKeys row matching @ID and @AACompanyCode, then selects
 * that row back. SET NOCOUNT OFF lets the server report counts for both statements. ApplyUpdate
 * checks the connection, runs the ALTER synchronously and returns false on any failure.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10157 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Attributes

      Guid _Guid;
      DateTime _ReleaseDateTime;

      #endregion // Private Attributes

      #region Public Properties

      public override Guid ID
      {
         get
         {
            // An empty Guid means the ID has not yet been derived; the getter fills the field once
            // per instance.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description { get { return "Edit Stored Procedure [aaKeys].[ResetTries] to return the number of rows affected"; } }

      public override int SchemaVersion { get { return 10157; } }

      public override DateTime ReleaseDateTime
      {
         get 
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 10, 01);

            return _ReleaseDateTime; 
         }
      }

      #endregion // Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         // Copies fields member by member, including the cached ID, so a clone needs no
         // recomputation.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand())
               return false;

            // The procedure runs two statements. The UPDATE resets both counters to 0, and the
            // SELECT * returns the row as it stands after the reset, or no rows when no key
            // matches both @ID and @AACompanyCode.
            string ToSQL = "ALTER PROCEDURE [aaKeys].[ResetTries]\r\n"
            + "@ID int = 0,\r\n"
            + "@AACompanyCode tinyint\r\n"
            + "AS\r\n"
            + "BEGIN\r\n"
            + "   SET NOCOUNT OFF;\r\n"
            + "   UPDATE AAKeys SET PINTries = 0, PUKTries = 0 WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)\r\n"
            + "    SELECT * FROM AAKeys WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)\r\n"
            + "END;";

            // ExecuteNonQuery only runs the ALTER here; this plugin never executes the stored
            // procedure body itself.
            Task<bool> ExecuteTask = connection.ExecuteNonQuery(ToSQL);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch
         {
            return false;
         }
      }
      #endregion // Public Methods

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Applied and AppliedDateTime are stored in the base class; these forwarders expose them
      /// through the interface.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
      #endregion
   }
}
