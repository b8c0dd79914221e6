/*
 * Schema update plugin for version 10166 that redefines [downloaders].[UpdateDownloader]. The
 * procedure overwrites the columns of the dbo.Downloaders row keyed by @IDInstallation and @ID,
 * with SET NOCOUNT OFF so the updated-row count is reported. The properties give identity, version
 * and release date. ApplyUpdate checks the connection, sends the ALTER text, blocks until it
 * completes and maps every failure to false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10166 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // ID is derived lazily from the full class name and cached in _Guid.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description { get { return "Edit Stored Procedure [downloaders].[UpdateDownloader] to return the number of rows affected"; } }

      public override int SchemaVersion { get { return 10166; } }

      public override DateTime ReleaseDateTime
      {
         get 
         {
            // Release date is set on first read, then reused.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 10, 06);

            return _ReleaseDateTime; 
         }
      }

      #endregion // Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy; the cached ID and date carry over.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand())
               return false;

            // The WHERE clause finds the row by the same @IDInstallation and @ID that the SET list
            // assigns, so the key columns are rewritten with their current values and the row
            // keeps its key. Every other column is overwritten, and all sixteen parameters must be
            // passed, since none has a default. A pair that matches no row updates 0 rows.
            string ToSQL = "ALTER PROCEDURE [downloaders].[UpdateDownloader]\r\n"
            + "   @IDInstallation int,\r\n"
            + "   @ID int,\r\n"
            + "   @Name char(50), \r\n"
            + "   @Notes text,\r\n"
            + "   @DownloaderType tinyint,    \r\n"
            + "    @Deleted bit,\r\n"
            + "    @Active bit,    \r\n"
            + "    @Assigned bit,\r\n"
            + "    @Filename char(30),\r\n"
            + "    @CreationInfo_Mode tinyint,\r\n"
            + "    @CreationInfo_Username char(50),\r\n"
            + "    @CreationInfo_DateTime smalldatetime,\r\n"
            + "    @Version_Major int,\r\n"
            + "    @Version_Minor int,\r\n"
            + "    @Version_Stamp int,\r\n"
            + "    @AACompanyCode tinyint\r\n"
            + "AS\r\n"
            + "BEGIN\r\n"
            + "   SET NOCOUNT OFF;\r\n"
            + "   UPDATE dbo.Downloaders SET \r\n"
            + "      IDInstallation = @IDInstallation,\r\n"
            + "      ID = @ID,\r\n"
            + "      DownloaderType = @DownloaderType,\r\n"
            + "      Name = @Name,\r\n"
            + "      Notes = @Notes,\r\n"
            + "      Filename = @Filename,\r\n"
            + "      Deleted = @Deleted,\r\n"
            + "      Active = @Active,\r\n"
            + "      Assigned = @Assigned,\r\n"
            + "      CreationInfo_Mode = @CreationInfo_Mode,\r\n"
            + "      CreationInfo_Username = @CreationInfo_Username,\r\n"
            + "      CreationInfo_DateTime = @CreationInfo_DateTime,\r\n"
            + "      Version_Major = @Version_Major,\r\n"
            + "      Version_Minor = @Version_Minor,\r\n"
            + "      Version_Stamp = @Version_Stamp,\r\n"
            + "      AACompanyCode = @AACompanyCode\r\n"
            + " WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\n"
            + "END;";

            // Synchronous wait; a faulted task throws into the catch.
            Task<bool> ExecuteTask = connection.ExecuteNonQuery(ToSQL);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch
         {
            // Failures become false, with no detail kept.
            return false;
         }
      }
      #endregion // Public Methods

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Forwards the applied state to the base class, so interface and base reads agree.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
      #endregion
   }
}
