/*
 * Schema update plugin for version 10159 that redefines [resellers].[UpdateResellerByID]. The
 * procedure overwrites every non-key column of the dbo.Resellers row whose ID equals @ID, with SET
 * NOCOUNT OFF so the number of updated rows is reported. ApplyUpdate checks the connection, sends
 * the ALTER text, waits for the result and turns any failure into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10159 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // ID is derived once per instance from the class's full name.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description { get { return "Edit Stored Procedure [resellers].[[UpdateResellerByID]] to return the number of rows affected"; } }

      public override int SchemaVersion { get { return 10159; } }

      public override DateTime ReleaseDateTime
      {
         get 
         {
            // Lazy release date, cached after the first read.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 10, 06);

            return _ReleaseDateTime; 
         }
      }

      #endregion // Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy; the clone starts with the original's cached fields.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand())
               return false;

            // The body has no BEGIN/END, so everything after AS up to the end of the batch belongs
            // to the procedure: here, the SET and the UPDATE. Every column is assigned, so a NULL
            // argument is written into its column rather than skipped. An ID that matches nothing
            // updates 0 rows.
            string ToSQL = "ALTER PROCEDURE [resellers].[UpdateResellerByID]\r\n"
            + "   @ID int,\r\n"
            + "   @ResellerID varchar(36), \r\n"
            + "    @DisplayName varchar(255), \r\n"
            + "    @ActivationCode varchar(255), \r\n"
            + "   @Email varchar(100), \r\n"
            + "   @MobilePhone varchar(16),\r\n"
            + "    @PrefixPhone varchar(10)\r\n"
            + "AS     \r\n"
            + "    SET NOCOUNT OFF;\r\n"
            + "    UPDATE dbo.Resellers SET \r\n"
            + "        ResellerID = @ResellerID,\r\n"
            + "        DisplayName = @DisplayName, \r\n"
            + "        ActivationCode = @ActivationCode,\r\n"
            + "        Email = @Email,\r\n"
            + "        MobilePhone = @MobilePhone,\r\n"
            + "        PrefixPhone = @PrefixPhone\r\n"
            + "WHERE (ID = @ID);";

            // Waits on the execution task; the boolean it yields becomes the method result.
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
      /// Applied state lives in the base class; these members expose it through the interface.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
      #endregion
   }
}
