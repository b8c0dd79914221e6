/*
 * Adds the NextIDCardPINCodesPosition and IDCardPINCodeListID columns back to SystemIDCards as int
 * NOT NULL DEFAULT 1, the same two columns that step 576 drops. ApplyUpdate checks the connection,
 * sends one ALTER TABLE through DatabaseUtils and waits for it to finish. A not-ready connection,
 * or any exception, yields false. The identifier and release date are computed lazily and cached
 * in the private fields, which Clone copies shallowly.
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
    public class Update00577 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Routines    

        /// <summary>
        /// Succeeds only when both the connection check passes and the executed statement's task
        /// reports true.
        /// </summary>
        public override bool ApplyUpdate(object connection)
       {
        
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // The NOT NULL DEFAULT 1 pair fills every existing row with 1 for both new
                // columns. For example, a table holding three cards ends up with 1 in both columns
                // for all three.
                String procedure = String.Format("ALTER TABLE {0} ADD NextIDCardPINCodesPosition int NOT NULL DEFAULT 1, IDCardPINCodeListID int NOT NULL DEFAULT 1;", DatabaseUtils.GetDBTableName("SystemIDCards"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, procedure);
               

                // Blocking here keeps the call synchronous; a failure raised by the task surfaces
                // from Wait and is caught below.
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
            // This is a shallow copy: cached identifier and release date values, and any
            // base-class state, come along unchanged.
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
                // An unset Guid triggers creation from the GuidUtils DNS namespace and the type
                // name; later reads reuse the stored value.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }


        public override String Description
        {
            get { return "Alter table SystemIDCards"; }
        }

        public override int SchemaVersion
        {
            // The schema step number for this change, one above the plugin that drops the same
            // columns.
            get { return 577; }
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
            // These forwarders expose the base class's Applied and AppliedDateTime through the
            // interface without adding any storage here.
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
