/*
 * Redefines systemCounters.CreateDefaultSystemCounters, which inserts the starting counter row for
 * one system, as a versioned schema update step. The ID and release date are cached on first read.
 * ApplyUpdate runs the ALTER PROCEDURE text through DatabaseUtils in one blocking call and returns
 * false when the connection is not ready or an exception occurs.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10848 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID; recomputed only while it still holds the default Guid.
        /// </summary>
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
            } // get
        } // ID

        public override string Description
        {
            get
            {
                return "Change the stored procedure [systemCounters].[CreateDefaultSystemCounters]";
            } // get
        } // Description

        public override int SchemaVersion
        {
            get { return 10848; }
        } // SchemaVersion

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // The release date differs from the 10844–10847 steps but follows the same
                    // lazy caching pattern.
                    _ReleaseDateTime = new DateTime(2016, 04, 18);
                }

                return _ReleaseDateTime;
            } // get
        } // ReleaseDateTime

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy; the cached values come along because they are value types.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        } // Clone        

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // None of the eight parameters has a default, so every call must supply all of
                // them. The remaining seven columns are seeded with constants in column order:
                // NextIDRemotePD, NextIDLocalPD, NextKeyGroupHwGroup, NextCylinderHwGroup and
                // NextCKeySecurityUID get 1, NextMasterCKeySecurityUID gets 3, and
                // NextSubMasterCKeySecurityUID gets 1.
                string sqlStatement = "ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters]\r\n" +
"   @IDInstallation int,\r\n" +
"   @IDSystem int,\r\n" +
"   @NextIDMechanicalPosition int,\r\n" +
"   @NextIDMechanicalKey int,\r\n" +
"   @NextIDCylinder int,\r\n" +
"    @NextIDKeyGroup int,\r\n" +
"    @NextIDElectronicKey int,    \r\n" +
"    @NextIDCKey int    \r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"   INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey, NextIDCylinder, NextIDKeyGroup, NextIDElectronicKey, NextIDCKey, \r\n" +
"     NextIDRemotePD, NextIDLocalPD, NextKeyGroupHwGroup, NextCylinderHwGroup, NextCKeySecurityUID, NextMasterCKeySecurityUID, NextSubMasterCKeySecurityUID)\r\n" +
"   VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey, @NextIDCylinder, @NextIDKeyGroup, @NextIDElectronicKey, @NextIDCKey,\r\n" +
"                                                                1, 1 , 1, 1, 1, 3, 1)\r\n" +
"END;";
                // Sent only after the readiness check passed; Wait makes the call synchronous so
                // Result is final.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();

                return task.Result;
            } // try
            catch
            {
                // Exceptions from execution or waiting become false.
                return false;
            } // catch
        } // ApplyUpdate        
    } // Update10848  
} // DBSchemaUpdater.Plugins._10100_10200
