/*
 * Creates the firmwares schema, owned by dbo, which [firmwares].[CreateFirmware] in version 220 is
 * created in. ApplyUpdate checks the connection, runs the single statement synchronously and
 * returns its result, with any exception turned into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00215:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        #region  AbstractDatabaseUpdatePluginBase Implementation
        
        
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Create schema [firmwares]"; }
        }

        public override int SchemaVersion
        {
            get { return 215; }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 8, 12);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (Update00215)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // SQL Server requires CREATE SCHEMA to be the only statement in its batch, which
                // is why the command holds nothing else. The statement is a plain literal and is
                // not passed through String.Format.
                String strCommand = @"CREATE SCHEMA [firmwares] AUTHORIZATION [dbo];";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();

                // If the schema already exists, the statement fails and the method returns false.
                return task.Result;
            }
            catch(Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
