/*
 * Schema update plugin for version 10165 that redefines
 * [downloaders].[GetLastMinorVersionByMajorVersion]. The procedure returns the Downloaders rows
 * for a given major version and installation, newest minor version first, with SET NOCOUNT OFF.
 * ApplyUpdate checks the connection, runs the ALTER synchronously and returns false on any
 * failure.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10165 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // Cached ID, built from the full type name the first time it is read.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description { get { return "Edit Stored Procedure [downloaders].[GetLastMinorVersionByMajorVersion] to return the number of rows affected"; } }

      public override int SchemaVersion { get { return 10165; } }

      public override DateTime ReleaseDateTime
      {
         get 
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 10, 06);

            return _ReleaseDateTime; 
         }
      }

      #endregion // Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow member-by-member copy, cached fields included.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand())
               return false;

            // The procedure returns every matching row, not just one, sorted by Version_Minor
            // DESC, so the first row carries the highest minor version. For example, minors 3, 7
            // and 5 under the same major version come back as 7, 5, 3. No rows come back when
            // nothing matches both filters.
            string ToSQL = "ALTER PROCEDURE [downloaders].[GetLastMinorVersionByMajorVersion]\r\n"
            + "    @Version_Major int,\r\n"
            + "    @IDInstallation tinyint\r\n"
            + "AS\r\n"
            + "BEGIN\r\n"
            + "   SET NOCOUNT OFF;\r\n"
            + "   SELECT * FROM Downloaders WHERE (Version_Major = @Version_Major) AND (IDInstallation = @IDInstallation) ORDER BY Version_Minor DESC;\r\n"
            + "END;";

            // Waits for the ALTER to finish and returns the task's bool.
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
      /// Interface members delegate to the base, keeping a single copy of applied state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
      #endregion
   }
}
