/*
 * Registers a schema update that redefines the stored procedure that reads a single customer field
 * chosen by number. ApplyUpdate sends the ALTER PROCEDURE batch, which needs the procedure to
 * exist already, and blocks until it completes. It returns false on a connection that is not ready
 * or on any exception.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10570 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region IDatabaseUpdatePlugin Members
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }


      public override string Description
      {
         get { return @"ALTER PROCEDURE [customers].[GetCustomerField]  ;"; }
      }


      public override int SchemaVersion
      {
         get { return 10570; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 2, 4);
            }
            return _ReleaseDateTime;
         }
      }
      /// <summary>
      /// Makes a shallow copy with MemberwiseClone, so the cached ID and release date are copied
      /// along.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      #region own code
      public override bool ApplyUpdate(object connection)
      {
         try
         {
           
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string sqlCmd;

      // @IDField picks the column: 3 returns Email, 9 returns ZipCode, and any value outside 1 to
      // 11 returns NULL while still returning the row's RecordVersion. PrivateEndUser is converted
      // to a one-character varchar rather than returned as its own type. No row comes back when
      // the installation and customer IDs match nothing.
      sqlCmd = @" ALTER PROCEDURE [customers].[GetCustomerField] 
   @IDInstallation int,
    @ID int,
    @IDField int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT 
      CASE @IDField
         WHEN 1 THEN DisplayName
         WHEN 2 THEN MobilePhone
         WHEN 3 THEN Email
         WHEN 4 THEN Address1
         WHEN 5 THEN Address2
         WHEN 6 THEN City
         WHEN 7 THEN Country
         WHEN 8 THEN State
         WHEN 9 THEN ZipCode
         WHEN 10 THEN Convert(varchar(1), PrivateEndUser)
         WHEN 11 THEN PrefixPhone 
               ELSE NULL
   END , RecordVersion FROM dbo.Customers WHERE IDInstallation = @IDInstallation AND ID = @ID
END ; ";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCmd);
            t.Wait();
            return t.Result;
         }
         catch
         {
            return false;
         }          
      }


      #endregion
      #endregion
   }
}
