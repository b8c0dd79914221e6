using System;

using Interfaces.Entities.AdminTool;
 
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    #region 1.067.99 - SchemaVersion = 10799
    /// <summary>
    /// Each class is one upgrade step, identified by SchemaVersion. The steps in this file build on
    /// each other in ascending version order.
    /// </summary>
    public class Update10799 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;


        /// <summary>
        /// The ID is a name-based GUID built from the full type name, so the same class always gets
        /// the same ID; renaming or moving the class changes it.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "  DROP unused/redundant  INDEXS  CKey_IND_IDInstallation_IDSystem,  Bootloaders_IND_IDInstallation_ID, ElectronicKey_IND_IDInstallation_IDSystem "; } }
        public override int SchemaVersion { get { return 10799; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 3, 30); return _ReleaseDateTime; } }
        public new IDatabaseUpdatePlugin Clone()
        {

            // MemberwiseClone copies the cached _Guid and _ReleaseDateTime fields, so the clone
            // keeps them. Because this uses "new", a call through the base type does not reach
            // this method.
            return ((IDatabaseUpdatePlugin)this.MemberwiseClone());
        }
        /// <summary>
        /// Returns false when the connection is not ready, when the batch reports failure, or on
        /// any exception. Errors thrown by the awaited task arrive wrapped in an
        /// AggregateException, which the catch also handles.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // All three drops run in a single batch. If any of the indexes is already gone,
                // SQL Server raises an error and the step returns false.
                string cmd = @"  
    drop index CKey_IND_IDInstallation_IDSystem on [CKeys] ;  
    drop index Bootloaders_IND_IDInstallation_ID on Downloaders ;
    drop index ElectronicKey_IND_IDInstallation_IDSystem on ElectronicKeys ; 
";
                var result = DatabaseUtils.ExecuteNonQuery(connection, cmd); result.Wait();
                return result.Result;
            }

            catch
            {
                return false;
            }
        }
    }
    #endregion

    #region 1.067.98 - SchemaVersion = 10798
    public class Update10798 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "  CREATE UNIQUE INDEX [SerialNoMarkingsRelations_INDEX_Marking] ON [SerialNoMarkingsRelations] "; } }
        public override int SchemaVersion { get { return 10798; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 3, 30); return _ReleaseDateTime; } }
        public new IDatabaseUpdatePlugin Clone()
        {

            return ((IDatabaseUpdatePlugin)this.MemberwiseClone());
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // This fails if SerialNoMarkingsRelations already holds duplicate Marking values,
                // and after it succeeds every later insert of an existing marking is rejected.
                // That includes inserts made through CreateNewSerialNoMarkings.
                string cmd = @"  CREATE UNIQUE NONCLUSTERED INDEX [SerialNoMarkingsRelations_INDEX_Marking] ON [SerialNoMarkingsRelations] ([Marking] ASC) ;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, cmd); result.Wait();
                return result.Result;
            }

            catch
            {
                return false;
            }
        }
    }
    #endregion

    #region 1.067.97 - SchemaVersion = 10797
    public class Update10797 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "  CREATE PROCEDURE [SerialNoMarkings].[GetSerialNoMarkings] "; } }
        public override int SchemaVersion { get { return 10797; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 3, 30); return _ReleaseDateTime; } }
        public new IDatabaseUpdatePlugin Clone()
        {

            return ((IDatabaseUpdatePlugin)this.MemberwiseClone());
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // CREATE PROCEDURE has to be the only statement in its batch, so each procedure is
                // created in its own step. All of these procedures depend on the SerialNoMarkings
                // schema from step 10793.
                string cmd = @"  CREATE PROCEDURE [SerialNoMarkings].[GetSerialNoMarkings]
   @SerialNo int = 0,
    @Marking nchar(25) = '' 
AS     
BEGIN
    SET NOCOUNT OFF;
   IF @SerialNo > 0 AND @Marking <> ''
      SELECT * FROM SerialNoMarkingsRelations WHERE SerialNo = @SerialNo AND Marking = @Marking
   ELSE
      IF @SerialNo > 0
         SELECT * FROM SerialNoMarkingsRelations WHERE SerialNo = @SerialNo
      ELSE
         SELECT * FROM SerialNoMarkingsRelations WHERE Marking = @Marking
END ;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, cmd); result.Wait();
                return result.Result;
            }

            catch
            {
                return false;
            }
        }
    }
    #endregion

    #region 1.067.96 - SchemaVersion = 10796
    public class Update10796 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "  CREATE PROCEDURE [SerialNoMarkings].[CheckMarking] "; } }
        public override int SchemaVersion { get { return 10796; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 3, 30); return _ReleaseDateTime; } }
        public new IDatabaseUpdatePlugin Clone()
        {

            return ((IDatabaseUpdatePlugin)this.MemberwiseClone());
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Returns a single row holding 1 if any row has this marking, or 0 if none does.
                // The nchar(25) parameter truncates longer input before the comparison.
                string cmd = @"  CREATE  PROCEDURE [SerialNoMarkings].[CheckMarking]
    @Marking nchar(25) = ''
AS     
BEGIN
    SET NOCOUNT OFF;
   IF EXISTS (SELECT 1 FROM SerialNoMarkingsRelations WHERE Marking = @Marking )
      SELECT 1
   ELSE
      SELECT 0
END ;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, cmd); result.Wait();
                return result.Result;
            }

            catch
            {
                return false;
            }
        }
    }
    #endregion

    #region 1.067.95 - SchemaVersion = 10795
    public class Update10795 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "  CREATE PROCEDURE [SerialNoMarkings].[CheckSerialNo] "; } }
        public override int SchemaVersion { get { return 10795; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 3, 30); return _ReleaseDateTime; } }
        public new IDatabaseUpdatePlugin Clone()
        {

            return ((IDatabaseUpdatePlugin)this.MemberwiseClone());
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Returns a single row holding 1 if any row has this SerialNo, or 0 if none does.
                // The default of 0 checks for rows whose SerialNo is 0.
                string cmd = @"  CREATE PROCEDURE [SerialNoMarkings].[CheckSerialNo]
   @SerialNo int = 0
AS     
BEGIN
    SET NOCOUNT OFF;
   IF EXISTS (SELECT 1 FROM SerialNoMarkingsRelations WHERE SerialNo = @SerialNo )
      SELECT 1
   ELSE
      SELECT 0
END ;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, cmd); result.Wait();
                return result.Result;
            }

            catch
            {
                return false;
            }
        }
    }

    #endregion

    #region 1.067.94 - SchemaVersion = 10794
    public class Update10794 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "  CREATE PROCEDURE [SerialNoMarkings].[CreateNewSerialNoMarkings] "; } }
        public override int SchemaVersion { get { return 10794; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 3, 30); return _ReleaseDateTime; } }
        public new IDatabaseUpdatePlugin Clone()
        {

            return ((IDatabaseUpdatePlugin)this.MemberwiseClone());
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // @PreparedDateTime has no default value, so the caller must always pass it, even
                // if only as NULL. A NULL is replaced with GETDATE(). The column is SMALLDATETIME,
                // so the stored time is rounded to the minute; for example, 10:15:31 becomes
                // 10:16.
                string cmd = @"  CREATE PROCEDURE [SerialNoMarkings].[CreateNewSerialNoMarkings]
   @SerialNo int = 0,
    @Marking nchar(25) = '', 
    @PreparedDateTime datetime
AS     
BEGIN
    SET NOCOUNT OFF;
   IF @PreparedDateTime is Null SET @PreparedDateTime = GETDATE()
    
   INSERT INTO SerialNoMarkingsRelations (SerialNo,Marking,PreparedDateTime) 
   VALUES (@SerialNo, @Marking, @PreparedDateTime)

    SELECT * FROM SerialNoMarkingsRelations WHERE SerialNo = @SerialNo
END ;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, cmd); result.Wait();
                return result.Result;
            }

            catch
            {
                return false;
            }
        }
    }

    #endregion

    #region 1.067.93 - SchemaVersion = 10793
    public class Update10793 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "  ADD  SCHEMA   [SerialNoMarkings] "; } }
        public override int SchemaVersion { get { return 10793; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 3, 30); return _ReleaseDateTime; } }
        public new IDatabaseUpdatePlugin Clone()
        {

            return ((IDatabaseUpdatePlugin)this.MemberwiseClone());
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // This must run before steps 10794–10797, because each of their procedures is
                // created in this schema. Running it a second time fails because the schema
                // already exists.
                string cmd = @"  CREATE SCHEMA SerialNoMarkings ;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, cmd); result.Wait();
                return result.Result;
            }

            catch
            {
                return false;
            }
        }
    }

    #endregion

    #region 1.067.92 - SchemaVersion = 10792
    public class Update10792 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "  ALTER TABLE  SerialNoMarkingsRelations  ADD  PreparedDateTime [SMALLDATETIME] NULL "; } }
        public override int SchemaVersion { get { return 10792; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 3, 30); return _ReleaseDateTime; } }
        public new IDatabaseUpdatePlugin Clone()
        {

            return ((IDatabaseUpdatePlugin)this.MemberwiseClone());
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The column is nullable so the existing rows stay valid. This must run before
                // 10794, whose insert writes this column.
                string cmd = @"  ALTER TABLE  SerialNoMarkingsRelations  ADD  PreparedDateTime [SMALLDATETIME] NULL;";
                var result = DatabaseUtils.ExecuteNonQuery(connection, cmd); result.Wait();
                return result.Result;
            }

            catch
            {
                return false;
            }
        }
    }

    #endregion

}
