/*
 * Rewrites [remotePDs].[UpdateRemotePDByID] as schema version 135 so its row update also writes
 * the char(20) serial number and Label. The procedure finds RemotePDs rows by installation, system
 * and ID and overwrites their editable columns from the parameters. As in the other updates,
 * ApplyUpdate checks that the connection is ready, sends the text as a single batch, blocks on the
 * task and returns its result, turning any exception into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00135 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Properties
        /// <summary>
        /// GetType().ToString() gives the namespace-qualified class name, so moving or renaming
        /// this class changes the input to GuidUtils.Create.
        /// </summary>
        public override Guid ID { get { if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return this._Guid; } }
        public override string Description { get => "Change the Stored PRocedure [remotePDs].[UpdateRemotePDByID] to change the SerialNumber and include Label"; }
        public override int SchemaVersion { get => 135; }
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 7, 29); } return this._ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        /// <summary>
        /// AppliedDateTime also forwards to the base class, so the interface and the base share one
        /// stored value.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The body has no BEGIN/END, so the procedure definition runs to the end of the
                // batch, and the string must stay a single batch with nothing after the UPDATE.
                // RemotePDType and PublicID1 to PublicID3 are not in the SET list, so those
                // columns keep their inserted values. Every listed column is overwritten on each
                // call, so an omitted @Label or @ProgrammingInfo_SerialNumber sets that column to
                // NULL. @ProgrammingInfo_AlternativeFCodesUsed has no default here and must be
                // passed.
                string query = $"ALTER PROCEDURE [remotePDs].[UpdateRemotePDByID]\r\n" +
                            $"    @IDInstallation int,\r\n" +
                            $"   @IDSystem int,\r\n" +
                            $"   @ID int,\r\n" +
                            $"   @Name varchar(100), \r\n" +
                            $"    @Marking char(25),     \r\n" +
                            $"   @Notes Text,   \r\n" +
                            $"    @Deleted bit,\r\n" +
                            $"    @Pickmarked bit,    \r\n" +
                            $"    @CLIQIdentity_Group int,\r\n" +
                            $"    @CLIQIdentity_ID int,\r\n" +
                            $"    @Lockings tinyint = 16,\r\n" +
                            $"    @ProgrammingInfo_Mode tinyint = 1,\r\n" +
                            $"    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',\r\n" +
                            $"    @ProgrammingInfo_SerialNumber char(20) = null,\r\n" +
                            $"    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n" +
                            $"    @IDElectronicProductAssigned int = 0,\r\n" +
                            $"    @ProgrammingInfo_MACAddress char(12),\r\n" +
                            $"    @ProgrammingInfo_AlternativeFCodesUsed bit,\r\n" +
                            $"    @Label char(25) = null\r\n" +
                            $"AS     \r\n" +
                            $"    SET NOCOUNT ON;\r\n" +
                            $"    UPDATE dbo.RemotePDs SET \r\n" +
                            $"        Name = @Name, \r\n" +
                            $"        Marking = @Marking,        \r\n" +
                            $"        Notes = @Notes, \r\n" +
                            $"        Deleted = @Deleted, \r\n" +
                            $"        Pickmarked = @Pickmarked,        \r\n" +
                            $"        CLIQIdentity_Group = @CLIQIdentity_Group,\r\n" +
                            $"        CLIQIdentity_ID = @CLIQIdentity_ID,\r\n" +
                            $"        Lockings = @Lockings,\r\n" +
                            $"        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,\r\n" +
                            $"        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,\r\n" +
                            $"        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,\r\n" +
                            $"        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,\r\n" +
                            $"        IDElectronicProductAssigned = @IDElectronicProductAssigned,\r\n" +
                            $"        ProgrammingInfo_MACAddress = @ProgrammingInfo_MACAddress,\r\n" +
                            $"        ProgrammingInfo_AlternativeFCodesUsed = @ProgrammingInfo_AlternativeFCodesUsed,\r\n" +
                            $"Label = @Label\r\n" +
                            $"WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocking here keeps ApplyUpdate synchronous, so the override can return a plain
                // bool; a faulted task raises an AggregateException, which the catch below
                // handles.
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
    }
}
