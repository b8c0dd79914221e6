/*
 * Defines schema step 344, whose ApplyUpdate replaces the body of systems.UpdateSystemByID. The
 * procedure then takes an @IDCustomer parameter and writes it to the IDCustomer column of
 * dbo.Systems alongside the other system fields. ID and ReleaseDateTime are filled into the
 * private fields on first read, while Description and SchemaVersion return constants. ApplyUpdate
 * checks the connection, runs the ALTER batch synchronously and converts any exception into false.
 * Applied and AppliedDateTime are forwarded to the base class through explicit interface
 * properties.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00344 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        //field
        Guid _Guid;
        //field
        DateTime _ReleaseDateTime;

        //constructor
        public Update00344()
        {
        }

        public override Guid ID
        {
            get
            {
                // A default Guid marks the cache as empty. The ID is built from the DNS namespace
                // constant plus this type's full name, which ties it to the class rather than to
                // the instance.
                if (this._Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add [IDCustomer] to the [Systems].[UpdateSystemByID] stored procedure";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 344;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 10, 7);
                }

                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so a clone carries the cached ID and release
        /// date, and the base class's fields, as they were when it was made.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every listed column is assigned unconditionally, so an omitted argument writes
                // its default instead of keeping the old value. For example, leaving out @City
                // stores NULL and leaving out @BrandingCode stores 0. The char columns are fixed
                // width, so 'AB' passed as @City is stored padded with spaces to 50 characters.
                // Only the row matching both the installation and the ID is updated.
                const string SQLCommand =
                    "ALTER PROCEDURE [systems].[UpdateSystemByID] \r\n" + 
                    "   @IdInstallation int = 0,\r\n" + 
                    "   @ID int = 0,\r\n" + 
                    "   @Project char(100) = '',\r\n" + 
                    "   @Image varbinary(max) = null,\r\n" + 
                    "   @Address1 char(50) = null,\r\n" + 
                    "   @Address2 char(50) = null,\r\n" + 
                    "   @City char(50) = null,\r\n" + 
                    "   @ZipCode char(50) = null,\r\n" + 
                    "   @State char(50) = null,\r\n" + 
                    "   @Country char(50) = null,\r\n" + 
                    "    @CaseNo char(50) = null,\r\n" + 
                    "   @Notes Text = null,\r\n" + 
                    "    @PrivateNotes Text = null,\r\n" + 
                    "    @BrandingCode int = 0,\r\n" + 
                    "    @IDCustomer int = 0\r\n" + 
                    "AS\r\n" + 
                    "BEGIN\r\n" + 
                    "   SET NOCOUNT ON;\r\n" + 
                    "   UPDATE dbo.Systems SET \r\n" + 
                    "      Project = @Project, \r\n" + 
                    "      Image = @Image,\r\n" + 
                    "      Address1 = @Address1,\r\n" + 
                    "      Address2 = @Address2,\r\n" + 
                    "      City = @City,\r\n" + 
                    "      ZipCode = @ZipCode,\r\n" + 
                    "      State = @State,\r\n" + 
                    "      Country = @Country,\r\n" + 
                    "      CaseNo = @CaseNo,\r\n" + 
                    "        Notes = @Notes,\r\n" + 
                    "        PrivateNotes = @PrivateNotes,\r\n" + 
                    "        BrandingCode = @BrandingCode,\r\n" + 
                    "        IDCustomer = @IDCustomer\r\n" + 
                    "      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" + 
                    "END;";

                // ExecuteNonQuery returns a task, and Wait blocks the caller until it finishes. A
                // failure that surfaces there is caught below and becomes false.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }
        
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }
    }
}
