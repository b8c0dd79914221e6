/*
 * Widens or re-types text columns in five tables by running one batch of ALTER COLUMN statements
 * as schema version 10587. The update-plugin base class supplies the contract. The members here
 * provide a cached ID and release time, a shallow Clone, and ApplyUpdate. ApplyUpdate checks the
 * connection, sends the batch through DatabaseUtils.ExecuteNonQuery, blocks until the command
 * finishes and turns its outcome into a bool.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10587 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        /// <summary>
        /// Computed on first read from GuidUtils.DnsNamespace and the full type name, then cached
        /// in _Guid; Guid.Empty marks the not-yet-computed state. Renaming or moving the class
        /// changes the string passed to Create.
        /// </summary>
        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "ALTER some TABLES  to change char to VARCHAR  some columns ;";

        public override int SchemaVersion => 10587;

        /// <summary>
        /// Cached the same way as ID, with default(DateTime) standing for unset.
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 8);

        /// <summary>
        /// MemberwiseClone copies every field, so a clone keeps any ID or release time already
        /// cached.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection ends the update with false before any SQL is sent.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Each of the 34 statements sets an nvarchar type of length 40, 50 or 100 and
                // makes the column nullable. All of them travel to the server in one batch.
                string Statement = @" ALTER TABLE CompanyData ALTER COLUMN Address1 NVARCHAR (50)  NULL ;
ALTER TABLE CompanyData ALTER COLUMN Address2 NVARCHAR (50)  NULL ;
ALTER TABLE CompanyData ALTER COLUMN City NVARCHAR (50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN WorkPlace nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN WorkAddress_State nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN WorkAddress_Country nvarchar(50)  NULL ; 
ALTER TABLE KeyHolders ALTER COLUMN WorkAddress_City nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN WorkAddress_Address2 nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN WorkAddress_Address1 nvarchar(50)  NULL ;
ALTER TABLE CompanyData ALTER COLUMN CompanyName NVARCHAR (100)  NULL ;
ALTER TABLE CompanyData ALTER COLUMN Country NVARCHAR (50)  NULL ;
ALTER TABLE CompanyData ALTER COLUMN State NVARCHAR (50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN Surname nvarchar(40)  NULL ;
ALTER TABLE Customers ALTER COLUMN Address1 NVARCHAR (50)  NULL ;
ALTER TABLE Customers ALTER COLUMN Address2 NVARCHAR (50)  NULL ;
ALTER TABLE Customers ALTER COLUMN City NVARCHAR (50)  NULL ;
ALTER TABLE Customers ALTER COLUMN Country NVARCHAR (50)  NULL ;
ALTER TABLE Customers ALTER COLUMN State NVARCHAR (50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN Profession nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN Organization nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN Office nvarchar(50)  NULL ;
ALTER TABLE Installations ALTER COLUMN Name NVARCHAR (100)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN HomeAddress_State nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN HomeAddress_Country nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN HomeAddress_City nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN HomeAddress_Address2 nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN HomeAddress_Address1 nvarchar(50)  NULL ;
ALTER TABLE KeyHolders ALTER COLUMN Department nvarchar(50)  NULL ;
ALTER TABLE Systems ALTER COLUMN Address1 NVARCHAR (50)  NULL ;
ALTER TABLE Systems ALTER COLUMN Address2 NVARCHAR (50)  NULL ;
ALTER TABLE Systems ALTER COLUMN City NVARCHAR (50)  NULL ;
ALTER TABLE Systems ALTER COLUMN Country NVARCHAR (50)  NULL ;
ALTER TABLE Systems ALTER COLUMN Project NVARCHAR (100)  NULL ;
ALTER TABLE Systems ALTER COLUMN State NVARCHAR (50)  NULL ;
 ";
                Task<bool> TaskResult = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Statement);
                // Wait blocks the caller until the command ends. A faulted task throws here as an
                // AggregateException, which the catch below turns into false.
                TaskResult.Wait();
                return TaskResult.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
