/*
 * Schema update plugin for version 10158 that redefines [resellers].[CreateReseller] to insert one
 * Resellers row from seven parameters. All seven are required, since none has a default. SET
 * NOCOUNT OFF lets the INSERT report its row count. The properties supply identity, version and
 * release date, and ApplyUpdate checks the connection, runs the ALTER and blocks on it, returning
 * false on any error.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10158 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // ID is computed lazily from the full type name through GuidUtils.Create.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description { get { return "Edit Stored Procedure [resellers].[CreateResellers] to return the number of rows affected"; } }

      public override int SchemaVersion { get { return 10158; } }

      public override DateTime ReleaseDateTime
      {
         get 
         {
            // Built once, then served from the field.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 10, 06);

            return _ReleaseDateTime; 
         }
      }

      #endregion // Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone gives a shallow copy with the same cached values.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand())
               return false;

            // The column list and the VALUES list pair up by position: ID, ResellerID,
            // DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone. Adding a column
            // therefore means adding a parameter and an entry at the same place in both lists.
            // Declared lengths such as varchar(36) for ResellerID set the size of each parameter.
            string ToSQL = "ALTER PROCEDURE [resellers].[CreateReseller]\r\n"
            + "   @ID int,\r\n"
            + "   @ResellerID varchar(36), \r\n"
            + "    @DisplayName varchar(255), \r\n"
            + "    @ActivationCode varchar(255), \r\n"
            + "   @Email varchar(100), \r\n"
            + "   @MobilePhone varchar(16),\r\n"
            + "    @PrefixPhone varchar(10)\r\n"
            + "AS     \r\n"
            + "BEGIN\r\n"
            + "    SET NOCOUNT OFF;\r\n"
            + "    INSERT INTO Resellers (ID, ResellerID, DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone)\r\n"
            + "   VALUES (@ID, @ResellerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone)\r\n"
            + "END;";

            // Synchronous wait on the asynchronous call; exceptions surface here and are caught
            // below.
            Task<bool> ExecuteTask = connection.ExecuteNonQuery(ToSQL);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch
         {
            // Failure yields false; no exception escapes ApplyUpdate.
            return false;
         }
      }
      #endregion // Public Methods

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Forwards the interface's applied state to the base class.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
      #endregion
   }
}
