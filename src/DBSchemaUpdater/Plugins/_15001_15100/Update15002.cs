/*
 * Creates the dbo.BackupsInfo table as schema step 15002. The base class keeps the applied state,
 * and the explicit interface properties forward to it. ID and the release date are computed on
 * first read and cached. ApplyUpdate checks the connection, runs one CREATE TABLE statement
 * synchronously and turns every outcome into a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15002 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Forwarding to the base class keeps a single Applied value, whether the plugin is reached
      /// through the interface or through the base type.
      /// </summary>
      bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      private Guid _Guid;

      public override Guid ID
      {
         get
         {
            // A default Guid means the ID has not been built yet. The input is the
            // namespace-qualified runtime type name, so renaming or moving the class changes what
            // is passed to GuidUtils.Create.
            if (_Guid == default(Guid))
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

            return _Guid;
         }
      }

      public override string Description => "Create the table BackupsInfo";

      public override int SchemaVersion => 15002;

      private DateTime _ReleaseDateTime;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 9, 23);

            return _ReleaseDateTime;
         }
      }

      public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
      }

      #region Public Methods
      /// <summary>
      /// Apply the schema version
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // No primary key is declared here, so the table starts as a heap; the IDENTITY column
            // numbers rows from 1 upward. CYMENEX and Username are fixed-width, so shorter values are
            // padded with spaces. Username has no default, so every insert must supply it.
            string commandText = "CREATE TABLE [dbo].[BackupsInfo](\r\n" +
               "   [BackupInfoID] [int] IDENTITY(1,1) NOT NULL,   \r\n" +
               "   [BackupDateTime] [datetime2](3) NOT NULL,         \r\n" +
               "   [CYMENEX] [char](15) NOT NULL DEFAULT (''),\r\n" +
               "    [BackupFilename] varchar(150) NOT NULL Default(''),\r\n" +
               "    [Username] nchar(50) Not Null\r\n" +
               ");";

            Task<bool> infoTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
            // Wait blocks the calling thread. If the task faults, Wait throws, and the catch turns
            // that into false.
            infoTask.Wait();

            return infoTask.Result;
         }
         catch
         {
            // Any exception ends as false, so the caller learns only that the step did not apply.
            return false;
         }
      }
      #endregion Public Methods
   }
}
