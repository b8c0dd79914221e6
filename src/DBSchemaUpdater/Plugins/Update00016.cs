/*
 * Registers schema step 16, which overwrites the Options column of the setup options table with
 * one fixed binary value. The value is written to every row whose IDUser is above zero.
 * ApplyUpdate builds a single UPDATE statement, runs it synchronously and reports failure as
 * false. Each matched row loses whatever Options value it held before.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins
{
   public class Update00016 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Adding the [Show Mechanical Positions `, [Show Lost Keys] and [Show Broken keys] user options";
         }
      }

      public override int SchemaVersion
      {
         get { return 16; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2014, 7, 15);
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
            // A hexadecimal literal that is pasted into the SQL text rather than passed as a
            // parameter. Changing it changes what every matched user row receives.
            string optionsString = "0x010001020001030001";

            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // Rows with IDUser of 0 or below are not touched. string.Format gets no arguments
            // here, so the text must contain no braces, or it throws a FormatException that the
            // catch turns into false.
            string executeCommand = string.Format("UPDATE " +
               DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("SetupOptions") +
               " SET Options = CAST(" + optionsString + " AS varbinary(4000)) WHERE IDUser > 0;");

            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            task.Wait();

            // The true or false result comes straight from ExecuteNonQuery.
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
      /// Stored by the base class, so a clone made before a change does not see that change.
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
