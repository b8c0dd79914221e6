/*
 * Moves the schema to version 7 by creating the Downloaders table, under the name GetDBTableName
 * returns. ApplyUpdate checks the connection, sends one CREATE TABLE statement and returns its
 * outcome, and every exception becomes false. The table gets no key or index here; its unique
 * index is created by the version 8 plugin. The plugin's ID and release date are cached on first
 * read like the others.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00007 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Events

        #endregion

        #region Properties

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
            get { return "Create the Downloaders table"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 7; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 7);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Constructors

        #endregion

        #region Functions

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection gives false before the statement is formatted.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The column list defines installation and ID integers, descriptive text columns,
                // three bit flags, the creation mode, user and time, and a three-part version
                // number. The column DonwloaderType is spelled this way in the database, and later
                // SQL must match it. TEXTIMAGE_ON places the text column's data in the PRIMARY
                // filegroup, like the rows.
                String CommandText = String.Format(@"CREATE TABLE {0} 
(
   [IDInstallation] [int] NOT NULL,
   [ID] [int] NOT NULL,
   [DonwloaderType] [tinyint] NOT NULL,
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
   [Version_Stamp] [int] NOT NULL
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY];", DatabaseUtils.GetDBTableName("Downloaders"));
                // Result waits for the CREATE TABLE. It fails, giving false, if the table already
                // exists.
                return DatabaseUtils.ExecuteNonQuery(connection, CommandText).Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
