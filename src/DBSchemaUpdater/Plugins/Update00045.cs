/*
 * Registers schema step 45, which adds three integer columns, PublicID1 to PublicID3, to the
 * mechanical keys table. ApplyUpdate checks the connection, runs the ALTER TABLE synchronously and
 * returns its outcome, reporting any exception as false. ID and ReleaseDateTime are computed on
 * first use and cached.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins
{
   public class Update00045 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Variables
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties / Methods
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Add publicID to mechanical keys";
         }
      }

      public override int SchemaVersion
      {
         get { return 45; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2014, 7, 22);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The columns are NOT NULL, which SQL Server accepts on a table that already has rows
            // only when a default is given. With DEFAULT 0, every existing key gets 0 in all three
            // columns. Running this again fails because the column names already exist.
            string executeCommand = "ALTER TABLE " +
            DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("MechanicalKeys") +
            " ADD PublicID1 int NOT NULL DEFAULT 0, PublicID2 int NOT NULL DEFAULT 0, PublicID3 int NOT NULL DEFAULT 0;";

            // ExecuteNonQuery gets the plain concatenated text; no formatting step is involved
            // here.
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            task.Wait();

            // Read after Wait, so this is the finished result of the command.
            return task.Result;
         }
         catch
         {
            return false;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members
      /// <summary>
      /// Forwards to the base class, which keeps the applied state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      #endregion
   }
}
