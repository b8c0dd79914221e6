/*
 * Removes the NextIDCardPINCodesPosition and IDCardPINCodeListID columns from the SystemIDCards
 * table as schema step 576. ApplyUpdate first checks the connection, then builds a single ALTER
 * TABLE statement, runs it through DatabaseUtils and blocks until it finishes. Any exception along
 * that path becomes a false result. ID and ReleaseDateTime compute their values on first read and
 * cache them in the two private fields, and Clone copies those fields along with everything else.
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
    public class Update00576 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Routines    

        /// <summary>
        /// If the connection is not ready, returns false without sending anything. Otherwise the
        /// result is the bool carried by the statement's task.
        /// </summary>
        public override bool ApplyUpdate(object connection)
       {
        
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // One ALTER TABLE names both columns. The physical table name is resolved by
                // GetDBTableName rather than written into the text.
                String procedure = String.Format("ALTER TABLE {0} DROP COLUMN NextIDCardPINCodesPosition, IDCardPINCodeListID;", DatabaseUtils.GetDBTableName("SystemIDCards"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, procedure);
               

                // Wait blocks until the command ends. If the task faults, Wait throws, and the
                // catch below turns that into false.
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
            // MemberwiseClone makes a shallow copy, so a clone keeps whatever _Guid and
            // _ReleaseDateTime were already cached.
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
                // The default Guid value marks the cache as empty, so the identifier is built from
                // the type's full name only on the first read.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }


        public override String Description
        {
            get { return "Atler table SystemIDCards"; }
        }

        public override int SchemaVersion
        {
            get { return 576; }
        }

        public override DateTime ReleaseDateTime
        {
            get 
            {
                // The release date is set once, on the first read, and the cached value is
                // returned afterwards.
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
            // Applied and AppliedDateTime live in the base class; these explicit interface members
            // only forward reads and writes to it.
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
