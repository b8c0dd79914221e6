/*
 * Schema update plugin that redefines the stored procedure Sessions.UpdateSession so it also
 * writes a Flags value. The runner reads ID, SchemaVersion and ReleaseDateTime to identify the
 * step, then calls ApplyUpdate with a connection. ApplyUpdate checks that the connection is ready,
 * sends one ALTER PROCEDURE batch, blocks until it finishes and maps the outcome to true or false.
 */
using System;
using System.Reflection;
using CustomExceptions;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Interfaces;
using Utilities;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10868 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Cached ID; default(Guid) means it has not been computed yet.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // Computed on first read from the class's type name through GuidUtils.Create, then
            // kept in _Guid for later reads.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());            
            return _Guid;
         }
      }

      public override String Description
      {
         get { return "Add a Flags field to the stored procedure [sessions].[UpdateSession]"; }
      }

      public override int SchemaVersion
      {
         get { return 10868; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 20);
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the cached ID, the release date and the base
      /// class's applied state come along field by field.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }

      [Obfuscation(Feature = "renaming", Exclude = true)]
      public override bool ApplyUpdate(object connection)
      {
         try
         {
         if (!connection.IsConnectionReadyForExecuteACommand())
            return false;

         // ALTER only succeeds if the procedure already exists. @Flags has no default, so every
         // caller must pass it, while omitted rights parameters write NULL into their columns.
         // Because @RefreshToken is both the filter and the assigned value, a matched row keeps
         // its refresh token.
         var Command = 
           "ALTER PROCEDURE [Sessions].[UpdateSession]\r\n" +
           "@Username nchar(50),\r\n" +
           "@AccessToken char(88),\r\n" +
           "@RefreshToken char(88),\r\n" +
           "@AccessTokenExpiration datetime2,\r\n" +
           "@RefreshTokenExpiration datetime2,\r\n" +
           "@Flags Int,\r\n" +
           "@UserRights varbinary(8000) = null,\r\n" +
           "@InstallationRights varbinary(2000) = null\r\n" +
           "AS\r\n" +
           "BEGIN\r\n" +
           "   SET NOCOUNT OFF;\r\n" +
           "   UPDATE dbo.Sessions SET \r\n" +
           "        AccessToken = @AccessToken,\r\n" +
           "        RefreshToken = @RefreshToken,\r\n" +
           "        AccessTokenExpiration = @AccessTokenExpiration, \r\n" +
           "        RefreshTokenExpiration = @RefreshTokenExpiration,\r\n" +
           "        UserRights = @UserRights,\r\n" +
           "        InstallationRights = @InstallationRights,\r\n" +
           "        Flags = @Flags\r\n" +
           "WHERE (Username = @Username) AND (RefreshToken = @RefreshToken);\r\n" +
           "END;";

         var commandTask = connection.ExecuteNonQuery(Command);
         commandTask.Wait();

         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10868
} //DBSchemaUpdater.Plugins._10100_10200
