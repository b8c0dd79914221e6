/*
 * Schema update plugin that creates a stored procedure returning the bootloaders that can be
 * assigned, filtered by type and company code. Its ID and ReleaseDateTime getters compute their
 * values lazily and cache them, and the other properties are constants. ApplyUpdate checks the
 * connection, runs the CREATE batch and waits for the result, mapping every failure to false.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Created the stored procedure [bootloaders].[GetElectronicProductAssignableBootloaders]
   public class Update20021 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      #region Attributes

      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #endregion //Attributes

      #region Properties
      public override Guid ID
      {
         get
         {
            // Lazy GUID: derived from the type name on first access and then stored in _Guid.
            if (_Guid == default(Guid))
            {
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override String Description
      {
         get
         {
            return @"Create the stored procedure [bootloaders].[GetElectronicProductAssignableBootloaders";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20021;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 9, 23);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion //Properties

      #region Methods
      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The batch uses CREATE, not ALTER, so it fails on a database that already has this
            // procedure, and ApplyUpdate then returns false. The procedure returns every column of
            // active, non-deleted bootloaders that match both parameters, ordered by ID. Both
            // parameters default to 0, so an omitted argument filters for 0 rather than dropping
            // that filter.
            String csText = @"CREATE PROCEDURE [bootloaders].[GetElectronicProductAssignableBootloaders]
@AACompanyCode tinyint = 0,
@BootloaderType TinyInt = 0
AS
BEGIN
SET NOCOUNT OFF;
   SELECT * FROM dbo.Bootloaders WHERE (BootloaderType = @BootloaderType) AND (Active = 1) AND (Deleted = 0) AND (AACompanyCode = @AACompanyCode) ORDER BY ID
END;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Wait blocks until the command finishes, and Result carries the success flag from
            // DatabaseUtils.ExecuteNonQuery.
            ret.Wait();
            return ret.Result;

         }
         catch (Exception)
         {
            return false;
         }
      }
      #endregion //Methods
   }
}
