using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   /// <summary>
   /// Rewrites adminTool.SetInstallationByID, which inserts an installation when its ID is absent
   /// and updates it otherwise.
   /// </summary>
   public class Update10258 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Members
      // I don't use lazy here beacasue I want to prevent all plugins creation during initialization.
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties
      /// <summary>
      /// Derived from the full type name, so renaming or moving the class changes the ID.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Change Installations Name to nchar(100) and Notes to nvarchar in Store Procedure adminTool.SetInstallationByID";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10258;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 11, 19);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion

      #region Public Methods
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// ALTER PROCEDURE needs the procedure to exist already; if it does not, the error is caught
      /// and the step reports false.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            #region sqCommand
            // Every parameter has a default, so a caller that omits one writes that default, for
            // example null Notes or Active 0, over the stored value. The @Name parameter is
            // nchar(100), the width step 10256 gave the column, so names are stored whole. SET
            // NOCOUNT OFF keeps the affected row count in the results returned to the caller.
            string sqCommand = @"ALTER PROCEDURE [adminTool].[SetInstallationByID]
   @ID int = 0,
   @Name nchar(100) = null,
   @Notes nvarchar(MAX) = null,
   @InstallationType tinyint = 0,
    @AACompanyCode tinyint = 0,
    @IsMaster bit = 0,
    @IDReseller int = 0,
    @Active bit = 0
AS
BEGIN
   SET NOCOUNT OFF;
   IF NOT EXISTS (SELECT [ID] FROM dbo.Installations WHERE [ID] = @ID)
      BEGIN         
         INSERT INTO dbo.Installations(ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active) 
         VALUES (@ID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster, @IDReseller, @Active)                              
      END
   ELSE
      BEGIN
         UPDATE dbo.Installations SET
         ID = @ID,
         Name = @Name,
         Notes = @Notes,
         InstallationType = @InstallationType,
            AACompanyCode = @AACompanyCode,
            IsMaster = @IsMaster,
            IDReseller = @IDReseller,
            Active = @Active
         WHERE ID = @ID
      END
END";
            #endregion

            var result = DatabaseUtils.ExecuteNonQuery(connection, sqCommand);
            // Blocks on the command; exceptions raised here fall into the catch below and become
            // false.
            result.Wait();

            return result.Result;
         }
         catch
         {
         }

         return false;
      }

      #region for Migrate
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
      #endregion
   }
}
