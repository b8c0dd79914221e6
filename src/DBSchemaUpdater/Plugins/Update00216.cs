/*
 * Creates the table that stores firmware records, one row per installation and firmware ID. The
 * table name comes from DatabaseUtils.GetDBTableName and is placed into the CREATE TABLE text
 * before the batch is run. ApplyUpdate checks the connection, runs the batch synchronously and
 * returns its result, with any exception turned into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00216:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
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
            get { return "Create the Firmwares table"; }
        }

        public override int SchemaVersion
        {
            get { return 216; }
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
            return (Update00216)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // {0} is replaced by the name that GetDBTableName returns for Firmwares. All
                // columns except Name, Notes and Filename are NOT NULL with no default, so every
                // insert must supply them. Notes is a text column, which is why TEXTIMAGE_ON is
                // given. CREATE TABLE fails if the table already exists, and the method then
                // returns false.
                String strCommand = String.Format(@"CREATE TABLE {0} 
(
   [IDInstallation] [int] NOT NULL,
   [ID] [int] NOT NULL,
    [ASICType] [tinyint] NOT NULL,
   [FirmwareType] [tinyint] NOT NULL,
   [Name] [char](50) NULL,
   [Notes] [text] NULL,
   [Filename] [char](30) NULL,
   [Deleted] [bit] NOT NULL,
   [Active] [bit] NOT NULL,
   [Assigned] [bit] NOT NULL,
   [CreationInfo_Mode] [tinyint] NOT NULL,
   [CreationInfo_Username] [char](50) NOT NULL,
   [CreationInfo_DateTime] [smalldatetime] NOT NULL,
   [Version_Major] [int] NOT NULL,
   [Version_Minor] [int] NOT NULL,
   [Version_Stamp] [int] NOT NULL,
    [Features_SupportRemotePDAlternativeFCodes] [Bit] NOT NULL
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY];",DatabaseUtils.GetDBTableName("Firmwares"));

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();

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
