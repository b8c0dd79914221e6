/*
 * Recreates the EmailPassword column of the Configuration table as varbinary(32) by dropping it
 * and adding it again. ApplyUpdate runs two statements in strict order, waiting for each before
 * going on, and returns the bool from the first one's task. Because the column is dropped before
 * being re-added, values stored in it before this step do not survive. The ID, release date, Clone
 * and the explicit Applied members follow the same lazy-cache and forwarding pattern as the other
 * plugins.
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
    public class Update00578 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Routines    

        /// <summary>
        /// Returns false on a not-ready connection or on any exception from either statement.
        /// </summary>
        public override bool ApplyUpdate(object connection)
       {
        
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }



                // The drop has to finish before the add runs, since the new column reuses the same
                // name.
                String procedure = String.Format("ALTER TABLE {0} DROP COLUMN EmailPassword;", DatabaseUtils.GetDBTableName("Configuration"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, procedure);
                // Waiting here makes the drop complete, or throw, before the add statement is even
                // built.
                task.Wait();
                String procedure2 = String.Format("ALTER TABLE {0} ADD EmailPassword varbinary(32);", DatabaseUtils.GetDBTableName("Configuration"));
                // The second statement's task is awaited inline and its bool is not kept, so only
                // an exception from it changes the outcome.
                DatabaseUtils.ExecuteNonQuery(connection, procedure2).Wait();
               
                // The value returned is the drop statement's result, read from the first task.
                return task.Result;
            }
            catch
            {
                return false;
            }

        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy: the clone shares the cached _Guid and _ReleaseDateTime values with the
            // original.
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
                // Computes the identifier from the type name the first time it is read, then
                // returns the cached Guid on later reads.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }


        public override String Description
        {
            get { return "Alter configuration table"; }
        }

        public override int SchemaVersion
        {
            get { return 578; }
        }

        public override DateTime ReleaseDateTime
        {
            get 
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 19);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin Explicit Members

        bool IDatabaseUpdatePlugin.Applied
        {
            // Reads and writes of Applied and AppliedDateTime go straight to the base class.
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
