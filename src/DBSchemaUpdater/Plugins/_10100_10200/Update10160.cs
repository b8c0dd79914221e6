/*
 * Schema update plugin for version 10160 that redefines [downloaders].[CreateDownloader] to insert
 * one Downloaders row from sixteen parameters, including IDInstallation, the version parts and
 * AACompanyCode. SET NOCOUNT OFF lets the INSERT report its row count. The properties give
 * identity, version and release date. ApplyUpdate checks the connection, runs the ALTER
 * synchronously and returns false when anything fails.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10160 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // The first access derives the ID from the full type name; the empty Guid is the
            // not-set marker.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description { get { return "Edit Stored Procedure [downloaders].[CreateDownloader] to return the number of rows affected"; } }

      public override int SchemaVersion { get { return 10160; } }

      public override DateTime ReleaseDateTime
      {
         get 
         {
            // Fixed date, cached on first read.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 10, 06);

            return _ReleaseDateTime; 
         }
      }

      #endregion // Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy that includes the cached values and the base state.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand())
               return false;

            // Parameters are declared in one order and the INSERT columns in another; for example,
            // DownloaderType comes before Name in the column list. Each column is paired by
            // position with the same-named parameter in VALUES, so the two lists must stay
            // aligned. No parameter has a default, so callers must pass all sixteen.
            string ToSQL = "ALTER PROCEDURE [downloaders].[CreateDownloader]\r\n"
            + "    @IDInstallation int,\r\n"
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
            + "AS     \r\n"
            + "BEGIN\r\n"
            + "    SET NOCOUNT OFF;\r\n"
            + "    INSERT INTO Downloaders (IDInstallation, ID, DownloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, \r\n"
            + "        CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp,AACompanyCode)\r\n"
            + "    VALUES (@IDInstallation, @ID, @DownloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, \r\n"
            + "        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp,@AACompanyCode)\r\n"
            + "END;";

            // Blocks until the server answers; the task's bool becomes the return value.
            Task<bool> ExecuteTask = connection.ExecuteNonQuery(ToSQL);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch
         {
            // Any exception is swallowed and reported as false.
            return false;
         }
      }
      #endregion // Public Methods

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Forwards the interface's applied flag and timestamp to the base class.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
      #endregion
   }
}
