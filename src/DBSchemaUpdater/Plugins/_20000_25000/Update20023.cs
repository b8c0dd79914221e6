/*
 * Schema update plugin that alters the procedure reading the preselected electronic product IDs so
 * that it also returns two more Configuration columns. The ID and ReleaseDateTime getters compute
 * their values lazily and cache them, and SchemaVersion and Description are constants. ApplyUpdate
 * checks the connection, sends the ALTER batch, waits for it and reports success, with exceptions
 * mapped to false.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._20000_25000
{
   //Changed the stored procedure [configuration].[GetConfigurationPreselectedElectronicProducts] to handle Remote PD
   public class Update20023 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
            // The GUID is derived from the type name on first read and kept in _Guid for later
            // reads.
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
            return @"Change the stored procedure [configuration].[GetConfigurationPreselectedElectronicProducts] to handle Remote PDs";
         }
      }

      public override Int32 SchemaVersion
      {
         get
         {
            return 20023;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            // Same lazy pattern as ID: default(DateTime) marks the field as unset, after which the
            // fixed release date is stored and returned.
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
            // If the connection can't take a command, nothing is executed and the update reports
            // failure.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The two added columns come after the seven existing preselected columns and before
            // RecordVersion, so the result set has ten columns in this order. The query has no
            // WHERE clause, so it returns one row per Configuration row. ALTER requires the
            // procedure to exist already, otherwise the batch fails and false is returned.
            String csText = @"ALTER PROCEDURE [configuration].[GetConfigurationPreselectedElectronicProducts]    
   AS
BEGIN
   SET NOCOUNT ON;

   SELECT   PreselectedCLIQGo_KeyElectronicProductID,
                    PreselectedCLIQGo_CylinderElectronicProductID,
                    PreselectedCKeyElectronicProductID,
                    PreselectedDynamicKeyElectronicProductID,
                    PreselectedCylinderElectronicProductID,
                    PreselectedNormalKeyElectronicProductID,
                    PreselectedAAKeyElectronicProductID,
                    PreselectedWallPDElectronicProductID,
                    PreselectedMobilePDElectronicProductID,
                    RecordVersion 
    FROM dbo.Configuration 
END;";

            Task<Boolean> ret = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, csText);
            // Wait turns the asynchronous call into a blocking one; a faulted task throws here and
            // is caught below.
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
