/*
 * Schema update plugin for version 10156 that redefines [aaKeys].[AssignInstallationToAAKey]. The
 * procedure sets IDInstallation on the AAKeys row matched by @ID and @AACompanyCode, with SET
 * NOCOUNT OFF so the row count reaches the caller. ApplyUpdate checks the connection, sends the
 * ALTER text and waits for it, turning any failure into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10156 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // The first read computes the ID from the type's full name and caches it; later reads
            // return the cached value.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description { get { return "Edit Stored Procedure [aaKeys].[AssignInstallationToAAKey] to return the number of rows affected"; } }

      public override int SchemaVersion { get { return 10156; } }

      public override DateTime ReleaseDateTime
      {
         get 
         {
            // Release date is cached on first read; default(DateTime) is the unset marker.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 10, 01);

            return _ReleaseDateTime; 
         }
      }

      #endregion // Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand())
               return false;

            // If @IDInstallation is left at its default of 0, the key's IDInstallation is set to
            // 0. @ID also defaults to 0, so an omitted key id targets the row with ID 0 in that
            // company, if one exists.
            string ToSQL = "ALTER PROCEDURE [aaKeys].[AssignInstallationToAAKey]\r\n"
            + "@ID int = 0,\r\n"
            + "@IDInstallation int = 0,\r\n"
            + "@AACompanyCode tinyint\r\n"
            + "AS\r\n"
            + "BEGIN\r\n"
            + "   SET NOCOUNT OFF;\r\n"
            + "   UPDATE AAKeys SET IDInstallation = @IDInstallation WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)\r\n"
            + "END;";

            Task<bool> ExecuteTask = connection.ExecuteNonQuery(ToSQL);
            ExecuteTask.Wait();
            // Result is read only after Wait, so it does not block again; its value is whatever
            // ExecuteNonQuery reported.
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
