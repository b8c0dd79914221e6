using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Transactions;
using System.Threading;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

using Optional;
using Optional.Unsafe;


namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00553 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The id is derived from the type's full name, so it stays the same across runs as
                // long as the class is neither renamed nor moved to another namespace; a rename
                // makes the step look new.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"alter aakeys table to add active";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date serves only as metadata; the steps are ordered by
                // SchemaVersion, which here is out of source order (553 comes first in the file).
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 19);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 553;
            }
        }

        /// <summary>
        /// The copy is shallow, which is enough here because the only fields are a Guid and a
        /// DateTime, both value types.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Returns false, not an exception, for a connection that is not ready and for any failure,
        /// so the caller sees only success or failure and no reason.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The NOT NULL column needs the default so that existing rows get a value when it
                // is added; without it the ALTER fails on any non-empty table. Every existing key
                // becomes active (1).
                string cmdText = $"ALTER TABLE {DatabaseUtils.GetDBTableName("AAKeys")} ADD Active bit NOT NULL DEFAULT 1;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                // Wait blocks the calling thread until the command finishes; a failure inside the
                // task surfaces as an exception here and ends up in the catch below.
                task.Wait();
                return task.Result;

            }
            catch (Exception)
            {
                return false;
            }

        }
    }
    public class Update00544 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"Edit Stored Procedure [brandingCodes].[CreateBrandingCode] ";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 9);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 544;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Only the parameters and the insert change here; ALTER keeps the procedure's
                // existing permissions, which a drop-and-create would lose.
                string cmdText = $@"ALTER PROCEDURE [brandingCodes].[CreateBrandingCode]
@Code int,
@Brand char(100)
AS
BEGIN
   SET NOCOUNT ON;
    INSERT INTO BrandingCodes (Code, Brand) VALUES (@Code, @Brand)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;

            }
            catch (Exception)
            {
                return false;
            }

        }
    }

    public class Update00545 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"Delete all stored branding codes ";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 9);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 545;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // This empties the whole table with no WHERE clause, so step 546 must run after it
                // for the codes to exist; run alone, every branding lookup finds nothing.
                string cmdText = $@"DELETE FROM brandingCodes;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;

            }
            catch (Exception)
            {
                return false;
            }

        }
    }
    /// <summary>
    /// This class has no public modifier, unlike the other steps, so it is internal to this
    /// assembly; any discovery that looks only at public types will not find it.
    /// </summary>
    class Update00546 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"Add rows on BrandingCode table";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 9);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 546;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// The inserts run as one batch without an explicit transaction, so a failure partway
        /// through leaves the rows already inserted in place.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Codes 0 and 256 carry the same brand text, so code is the only unique key here;
                // nothing in this batch deduplicates, and a rerun after step 545 inserts every row
                // again.
                string cmdText = $@"INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (0, 'Generic RENVETEC BELDERIA')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (1, 'Renvetec')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (2, 'Belderia')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (3, 'IKON')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (4, 'Teltatix')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (5, 'SOLID')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (6, 'Synedor')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (7, 'Zaldavel')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (8, 'Arrow')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (9, 'Galraren')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (10, 'DalleLix')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (11, 'Velrinor')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (12, 'DorbeRix')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (13, 'Renvetec US')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (14, 'Renvetec UK')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (15, 'Renvetec Balt')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (16, 'Synedor Canada')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (17, 'FAB')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (18, 'AA Japan')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (256, 'Generic RENVETEC BELDERIA')
INSERT INTO {DatabaseUtils.GetDBTableName("BrandingCodes")} (Code, Brand) VALUES (257, 'RENVETEC BELDERIA APAC');";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;

            }
            catch (Exception)
            {
                return false;
            }

        }
    }

    public class Update00547 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"Create [SystemCYMENEXGenerator].[UpdateSystemCYMENEXGenerator] stored procedure";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 10);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 547;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // CREATE fails if the procedure already exists, so a rerun of this step returns
                // false instead of replacing it.
                string cmdText = $@"CREATE PROCEDURE [systemCYMENEXGenerator].[UpdateSystemCYMENEXGenerator]
   @ID int,
   @AACompanyCode tinyint,
   @Prefix char(14),
    @StartingCounter int,
    @NumDigits int,
    @CurrentCounter int
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.SystemCYMENEXGenerator SET
    Prefix = @Prefix,
    StartingCounter = @StartingCounter,
    NumDigits = @NumDigits,
    CurrentCounter = @CurrentCounter
    WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;

            }
            catch (Exception)
            {
                return false;
            }

        }
    }

    public class Update00551 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"Add teh MaxNumberOfCLIQGoCylinders parameter to the [cylinders].[UpdateCylinderByID] stored procedure";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 14);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 551;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // This procedure writes the MaxNumberOfCLIQGoCylinders column, so the column from
                // step 549 must exist before it is altered; running this first fails when the
                // batch is compiled and the step returns false.
                string cmdText = $@"ALTER PROCEDURE [systems].[UpdateSystemByID] 
   @IdInstallation int = 0,
   @ID int = 0,
   @Project char(100) = '',
   @Image varbinary(max) = null,
   @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
    @CaseNo char(50) = null,
   @Notes Text = null,
    @PrivateNotes Text = null,
    @BrandingCode int = 0,
    @IDCustomer int = 0,
    @DCS_ID int = 0,
    @DCS_DeploymentEnvironment varchar(200) = null,
    @ActivationCodeRandomPart char(30) = null,
    @PendingChangesToDCS Bit = 0,
    @MaxNumberOfCLIQGoCylinders int = 50
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.Systems SET 
      Project = @Project, 
      Image = @Image,
      Address1 = @Address1,
      Address2 = @Address2,
      City = @City,
      ZipCode = @ZipCode,
      State = @State,
      Country = @Country,
      CaseNo = @CaseNo,
        Notes = @Notes,
        PrivateNotes = @PrivateNotes,
        BrandingCode = @BrandingCode,
        IDCustomer = @IDCustomer,
        DCS_ID = @DCS_ID,
        DCS_DeploymentEnvironment = @DCS_DeploymentEnvironment,
        ActivationCodeRandomPart = @ActivationCodeRandomPart,
        PendingChangesToDCS = @PendingChangesToDCS,
        MaxNumberOfCLIQGoCylinders = @MaxNumberOfCLIQGoCylinders
      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;

            }
            catch (Exception)
            {
                return false;
            }

        }
    }

    public class Update00550 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"Add teh MaxNumberOfCLIQGoCylinders parameter to the [cylinders].[CreateCylinder] stored procedure";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 14);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 550;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // This is ALTER, not CREATE, so the procedure must already exist; like step 551 it
                // depends on the column added in step 549.
                string cmdText = $@"ALTER PROCEDURE [systems].[CreateSystem]
   @IdInstallation int = 0,
   @ID int = 0,
   @SystemNo char(15) = null,
   @Project char(100) = null,
   @SystemType tinyint = null,
   @Image varbinary(max) = null,
   @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
   @CaseNo char(50) = null,
    @Notes Text= null,
    @PrivateNotes Text= null,
   @CreationProgramType tinyint = 1,
   @CreationUsername char(15) = null,
   @CreationDateTime smalldatetime = null,
   @InUseBy int = null,
   @InUseSince smalldatetime = null,
   @InUse bit = 0,
   @UpdatingInfoProgramType tinyint = 1,
   @UpdatingInfoUsername char(50) = null, 
   @UpdatingInfoDateTime smalldatetime = null,
   @UpdatingInfoVersion int = 0,
   @ImportingInfoProgramType tinyint = 1,
   @ImportingInfoUsername char(50) = null,
   @ImportingInfoDateTime smalldatetime = null,
    @ExportingInfo_CMX_Username char(50) = null,
   @ExportingInfo_CMX_DateTime smalldatetime = null,
    @ExportingInfo_CMX_Version int = 0,
    @Lockings int = 0,
    @BrandingCode int = 0,
    @IDCustomer int = 0,
    @DCS_ID int = 0,
    @DCS_DeploymentEnvironment varchar(200) = null,
    @ActivationCodeRandomPart char(30) = null,
    @PendingChangesToDCS bit = 0,
    @MaxNumberOfCLIQGoCylinders int = 50
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, 
        CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,
        UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, 
        PendingChangesToDCS, MaxNumberOfCLIQGoCylinders)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, 
        @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, @UpdatingInfoDateTime,
        @UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, @ActivationCodeRandomPart, 
        @PendingChangesToDCS, @MaxNumberOfCLIQGoCylinders)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;

            }
            catch (Exception)
            {
                return false;
            }

        }
    }

    public class Update00549 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"Add the MaxNumberOfCLIQGoCylinders field to the systems table";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 14);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 549;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // As with the key flag, the default of 50 fills existing systems so the NOT NULL
                // column can be added; the procedures in steps 550 and 551 use the same 50 as
                // their parameter default, so both places must change together.
                string cmdText = $"ALTER TABLE {DatabaseUtils.GetDBTableName("Systems")} ADD MaxNumberOfCLIQGoCylinders int NOT NULL DEFAULT 50;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;

            }
            catch (Exception)
            {
                return false;
            }

        }
    }

    public class Update00548 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return $"Create [adminTool].[GetSystemsByAACompanyCode] stored procedure";
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 12, 11);
                }
                return _ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 548;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // CREATE fails on a rerun, as with step 547. The company filter sits in the join
                // condition; with an inner join this gives the same rows as a WHERE filter.
                string cmdText = $@"CREATE PROCEDURE [adminTool].[GetSystemsByAACompanyCode]
   @AACompanyCode tinyint
    AS     
        SET NOCOUNT ON;
        SELECT * FROM Systems AS t1 INNER JOIN Installations AS t2 ON t2.AACompanyCode = @AACompanyCode AND t1.IDInstallation = t2.ID;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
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
