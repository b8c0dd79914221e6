using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   // In this database update, the parameter IDKey is added to the stored procedure [users].[SetUserByID]
   public class Update10389 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
       private Guid _Guid;
       public override Guid ID
       {
           get
           {
               if (this._Guid == default(Guid))
               {
                   this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
               }
               return this._Guid;
           }
       }

       public override string Description
       {
           get
           {
               return "Add the parameter IDKey to the stored procedure [users].[SetUserByID]";
           }
       }

       public override int SchemaVersion
       {
           get
           {
               return 10389;
           }
       }
       private DateTime _ReleaseDateTime;
       public override DateTime ReleaseDateTime
       {
           get
           {
               if (this._ReleaseDateTime == default(DateTime))
               {
                   this._ReleaseDateTime = new DateTime(2015, 12, 11);
               }
               return this._ReleaseDateTime;
           }
       }

       public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
       {
           return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
       }

       public override bool ApplyUpdate(object connection)
       {
           try
           {
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

               // StringBuilder is fully qualified because this file imports only System and
               // System.Threading.Tasks.
               System.Text.StringBuilder ssql = new System.Text.StringBuilder();
               ssql.Append("ALTER PROCEDURE [users].[SetUserByID] \r\n");
               ssql.Append(" -- Add the parameters for the stored procedure here\r\n");
               ssql.Append(" @IDInstallation int = 0,\r\n");
               ssql.Append(" @Username char(50) = null,\r\n");
               ssql.Append(" @ID int = 0,\r\n");
               ssql.Append(" @Titulation char(5) = null,\r\n");
               ssql.Append(" @FirstName char(20) = null,\r\n");
               ssql.Append(" @MiddleName char(20) = null,\r\n");
               ssql.Append(" @Surname char(40) = null,\r\n");
               ssql.Append(" @Suffix char(20) = null, \r\n");
               ssql.Append(" @UserType tinyint = 0,\r\n");
               ssql.Append(" @UserImage varbinary(MAX) = null,\r\n");
               ssql.Append(" @ContactInformation varbinary(2000) = null,\r\n");
               ssql.Append(" @Active bit = 0,\r\n");
               ssql.Append(" @LoggedIn bit = 0,\r\n");
               ssql.Append(" @Notes text = null,\r\n");
               ssql.Append(" @UserLanguage  char(2) = null,\r\n");
               ssql.Append(" @Salt char(64) = null,\r\n");
               ssql.Append(" @HomeTimeZone varchar(100) = null,\r\n");
               // The new parameter comes last with default 0, so the positions of the earlier
               // parameters are unchanged and a caller that omits it passes 0.
               ssql.Append(" @IDKey int = 0\r\n");
               ssql.Append("AS\r\n");
               ssql.Append("BEGIN\r\n");
               // NOCOUNT OFF lets the caller see whether the insert or update affected a row.
               ssql.Append(" SET NOCOUNT OFF;\r\n");
               // The existence check looks at ID within @IDInstallation, so the same ID in another
               // installation counts as a different user.
               ssql.Append(" IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))\r\n");
               ssql.Append("  BEGIN   \r\n");
               // The insert path writes every parameter, including Username, UserType and Salt.
               // The update path below does not touch these three columns, so they are set only
               // when the row is first created.
               ssql.Append("   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, Notes, \r\n");
               ssql.Append("                UserLanguage, Salt, HomeTimeZone, IDKey) \r\n");
               ssql.Append("   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, @Notes, \r\n");
               ssql.Append("            @UserLanguage, @Salt, @HomeTimeZone, @IDKey)          \r\n");
               ssql.Append("  END\r\n");
               ssql.Append(" ELSE\r\n");
               ssql.Append("  BEGIN\r\n");
               // Each listed column is replaced by its argument, so an omitted argument overwrites
               // the stored value with its default (null or 0) rather than keeping it.
               ssql.Append("   UPDATE dbo.Users SET\r\n");
               ssql.Append("   Titulation = @Titulation,\r\n");
               ssql.Append("   FirstName = @FirstName,\r\n");
               ssql.Append("   MiddleName = @MiddleName,\r\n");
               ssql.Append("   Surname = @Surname,\r\n");
               ssql.Append("   Suffix = @Suffix, \r\n");
               ssql.Append("   UserImage = @UserImage,\r\n");
               ssql.Append("   ContactInformation = @ContactInformation,\r\n");
               ssql.Append("   Active = @Active,\r\n");
               ssql.Append("   LoggedIn = @LoggedIn,   \r\n");
               ssql.Append("   Notes = @Notes,\r\n");
               ssql.Append("   UserLanguage = @UserLanguage,\r\n");
               ssql.Append("   HomeTimeZone = @HomeTimeZone,\r\n");
               // IDKey is overwritten on update too. For example, a user holding key 5 who is
               // updated with the default @IDKey = 0 ends with IDKey 0, and this procedure does
               // not change the matching AAKeys row.
               ssql.Append("   IDKey = @IDKey\r\n");
               ssql.Append("   WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)\r\n");
               ssql.Append("  END\r\n");
               ssql.Append("END;");

               Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
               task.Wait();
               // The bool comes from ExecuteNonQuery's task; the catch below covers exceptions
               // thrown while waiting.
               return task.Result;
           }
           catch
           {
               return false;
           }
       }
   }
}
