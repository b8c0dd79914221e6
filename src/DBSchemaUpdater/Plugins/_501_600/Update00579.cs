/*
 * Replaces the body of the stored procedure configuration.UpdateEmailInformation so that
 * @EmailPassword is typed varbinary(32). This matches the type given to the
 * Configuration.EmailPassword column in step 578. ApplyUpdate checks the connection, sends the
 * whole ALTER PROCEDURE text as one command through DatabaseUtils, waits for it, and maps any
 * exception to false. The ID and ReleaseDateTime values are built on first read and cached in the
 * private fields, and Clone copies them shallowly.
 */
using System;
using System.Data.Entity;


using Interfaces.Entities.AdminTool;


using DBSchemaUpdater;
using DBSchemaUpdater.Plugins;
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

//=================================================================================
//=================================================================================
//=================================================================================
namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00579 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Routines    

        /// <summary>
        /// Returns false if the connection is not ready; otherwise it returns the bool from the
        /// executed command's task.
        /// </summary>
        public override bool ApplyUpdate(object connection)
       {
        
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // The procedure updates EmailAddress, EmailPassword, EmailServer and EmailPort on
                // the Configuration rows whose AACompanyCode equals the parameter. With a code
                // that matches nothing, it changes no rows. SET NOCOUNT ON suppresses the
                // row-count messages.
                String procedure =
"ALTER PROCEDURE [configuration].[UpdateEmailInformation]\r\n    @AACompanyCode tinyint,\r\n    @EmailAddress varchar(50),\r\n    @EmailPassword varbinary(32),\r\n    @EmailServer varchar(50),\r\n    @EmailPort varchar(10)\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    UPDATE Configuration SET EmailAddress = @EmailAddress, EmailPassword = @EmailPassword, EmailServer = @EmailServer, EmailPort = @EmailPort WHERE (AACompanyCode = @AACompanyCode)\r\nEND;"
;
                var task = DatabaseUtils.ExecuteNonQuery(connection, procedure);
               

                // A faulted task makes Wait throw, so a SQL error in the ALTER lands in the catch
                // below and yields false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }

        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies fields shallowly, including the cached identifier and release
            // date.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
     
        }
        #endregion

        #region Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        #region IDatabaseUpdatePlugin Members


        public override Guid ID
        {
            get
            {
                // The default Guid means not yet computed; the first read derives it from the DNS
                // namespace and this type's name.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }


        public override String Description
        {
            get { return "Alter the Stored Procedure [configuration].[UpdateEmailInformation]"; }
        }

        public override int SchemaVersion
        {
            get { return 579; }
        }

        public override DateTime ReleaseDateTime
        {
            get 
            {
                // Cached after the first read, so every later call returns the same stored value.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 16);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin Explicit Members

        bool IDatabaseUpdatePlugin.Applied
        {
            // Applied and AppliedDateTime are kept by the base class, and these explicit members
            // only pass calls through.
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
