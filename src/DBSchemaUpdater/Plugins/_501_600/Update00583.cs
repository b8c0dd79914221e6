/*
 * Sets NextMasterAAKeyHWUID to 3 on rows already in CompanyCounters, matching the starting value
 * that step 582 gives newly inserted rows. ApplyUpdate checks the connection, runs one UPDATE
 * through DatabaseUtils, waits for it and returns its bool, with any exception reported as false.
 * The identifier and release date are computed on first read and cached, and Clone copies them
 * shallowly.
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
    public class Update00583 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Routines    

        /// <summary>
        /// Returns false on a not-ready connection or on any exception; otherwise it returns the
        /// result of the UPDATE's task.
        /// </summary>
        public override bool ApplyUpdate(object connection)
       {
        
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // The statement has no WHERE clause, so every row is rewritten whatever its
                // current value. Two companies holding 7 and 12 both end up at 3, and an empty
                // table is left unchanged.
                String procedure =
"UPDATE CompanyCounters SET NextMasterAAKeyHWUID = 3"
;
                var task = DatabaseUtils.ExecuteNonQuery(connection, procedure);
               

                // Blocking makes the UPDATE finish before the method returns; a fault is thrown
                // from Wait and caught below.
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
            // A shallow copy, so cached field values stay the same in the clone.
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
                // The identifier is built from the type name on the first read and returned from
                // the field afterwards.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }


        public override String Description
        {
            get { return "update table CompanyCounters to set NextMasterAAKeyHWUID = 3 by default"; }
        }

        public override int SchemaVersion
        {
            // Schema step number for this data change.
            get { return 583; }
        }

        public override DateTime ReleaseDateTime
        {
            get 
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 23);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin Explicit Members

        bool IDatabaseUpdatePlugin.Applied
        {
            // Explicit interface members that read and write the base class's Applied and
            // AppliedDateTime.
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
