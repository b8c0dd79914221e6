/*
 * Registers schema step 14, which creates a stored procedure that reports whether a key-holder
 * number is already used by another record in the same installation. ApplyUpdate checks the
 * connection, builds the CREATE PROCEDURE text around the table name from GetDBTableName, runs it
 * through ExecuteNonQuery and blocks until it ends, with any exception turned into false. ID and
 * ReleaseDateTime compute their values on first read and cache them in the private fields. The
 * Applied state lives in the base class.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins
{
   public class Update00014 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Variables
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties / Methods
      /// <summary>
      /// Computed from a namespace value and the full type name, so renaming or moving the class
      /// changes the input. The result is cached after the first read, and recomputed only while it
      /// equals Guid.Empty.
      /// </summary>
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
            return "Add the [keyHolders.CheckIfNumberExist] stored procedure";
         }
      }

      public override int SchemaVersion
      {
         get { return 14; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2014, 7, 9);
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

            // @Result is 1 only when a different row of the same installation holds the number.
            // The ID <> @ID test lets a record keep its own number: if row ID 5 has Number 'A12',
            // calling with @ID 5 gives 0, while @ID 0 gives 1. SQL Server rejects CREATE PROCEDURE
            // when the name already exists.
            string executeCommand = string.Format("CREATE PROCEDURE [keyHolders].[CheckIfNumberExist]" + System.Environment.NewLine +
               "@IDInstallation int = 0," + System.Environment.NewLine +
               "@ID int = 0," + System.Environment.NewLine +
               "@Number char(50) = ''," + System.Environment.NewLine +
               "@Result bit output" + System.Environment.NewLine +
               "AS" + System.Environment.NewLine +
               "BEGIN" + System.Environment.NewLine +
               "   SET NOCOUNT ON;" + System.Environment.NewLine +
               "   If EXISTS (SELECT Number FROM {0} WHERE (Number = @Number) AND (ID <> @ID) AND (IDInstallation = @IDInstallation))" + System.Environment.NewLine +
               "      Set @Result = 1" + System.Environment.NewLine +
               "   ELSE" + System.Environment.NewLine +
               "      Set @Result = 0" + System.Environment.NewLine +
               "END;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("KeyHolders"));

            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            // Blocks the caller until the command finishes. A faulted task throws here, and the
            // catch below reports that as false.
            task.Wait();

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
      /// Forwards to the base class, so the flag set through the interface and the one the base
      /// class holds are the same value.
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
