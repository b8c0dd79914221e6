using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   /// <summary>
   /// Class that implements the IDatabaseUpdatePlugin interface to create the stored procedure [keyAccesses].[GetKeyAccessesCWMRangeByKeyType].
   /// </summary>
   public class Update11095 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// GUID to uniquely identify the update.
      /// </summary>
      private Guid _Guid;
      
      /// <summary>
      /// Date of the release when this update was performed.
      /// </summary>
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Gets the GUID to uniquely identify the update.
      /// </summary>
      /// <value>The Guid of the update.</value>
      public override Guid ID
      {
         get
         {
            // The ID is derived from the full type name, so renaming or moving this class changes
            // the ID of the update.
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return this._Guid;
         }
      }

      /// <summary>
      /// Gets the description of what is updating.
      /// </summary>
      /// <value>The description of the update.</value>
      public override string Description
      {
         get { return "Create store procedure [keyAccesses].[GetKeyAccessesCWMRangeByKeyType] "; }
      }

      /// <summary>
      /// Gets the number of this Database Schema Version.
      /// </summary>
      /// <value>The Schema Version.</value>
      public override int SchemaVersion
      {
         get { return 11095; }
      }

      /// <summary>
      /// Gets the date of the release when this update was performed.
      /// </summary>
      /// <value>Release date and time.</value>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2016, 7, 21);
            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Apply the Database update.
      /// </summary>
      /// <param name="connection">Database connection.</param>
      /// <returns><c>true</c> if the update is successful; otherwise, <c>false</c>.</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The Down flag picks the page direction: 1 reads keys from FirstID upward in
            // ascending order, 0 reads from FirstID downward in descending order, and FirstID
            // itself is included either way.
            var sql = @"CREATE PROCEDURE [keyAccesses].[GetKeyAccessesCWMRangeByKeyType] 
    @IDInstallation int = -1,
   @IDSystem int = -1,
   @KeyType TinyInt = 0, 
   @NumRecords int = 0,
   @FirstID int = 0,
   @FromCylinder int = 0,
   @ToCylinder int = 0,
   @Down bit = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
AS
BEGIN
   SET NOCOUNT ON;   
   
   if @Down = 1
      SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses 
        WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (IDKey >= @FirstID) ORDER BY IDKey ASC
   else 
      SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses 
        WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (IDKey <= @FirstID) ORDER BY IDKey DESC

   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (KeyType = @KeyType));
   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 4);
    IF @ListRecordVersion IS NULL 
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 4, 1)
      END
END;";
            // Blocking on the task keeps the updates in schema-version order; any exception,
            // including one wrapped by Wait, is reported as false.
            var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
            task.Wait();
            return task.Result;
         }
         catch (Exception)
         {
            return false;
         }
      }
   }
}
