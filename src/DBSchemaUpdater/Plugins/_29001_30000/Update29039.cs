/*
 * Redefines the customers.CreateCustomer stored procedure with ALTER PROCEDURE, so that each call
 * inserts one Customers row built from its parameters. The whole definition is sent as one
 * statement, and its result is the update's outcome.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29039 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Shallow copy through MemberwiseClone; the clone keeps the same ID and applied state.
        /// </summary>
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29039).ToString());
        public override int SchemaVersion => 29039;
        public override DateTime ReleaseDateTime => new DateTime(2019, 11, 25);
        public override string Description => "Alter procedure CreateCustomer to remove trailing spaces in columns @Address1, @Address2, @City, @ZipCode, @State, @Country, @PrefixPhone";

        public override bool ApplyUpdate(object connection)
        {
             // The address fields and PrefixPhone default to null when omitted. DCS_ID and
             // IDInstallation are written as 0, and RecordVersion as 1. SET NOCOUNT OFF keeps the
             // row-count message, and ALTER PROCEDURE requires the procedure to exist already.
             return DatabaseUtils.ExecuteNonQuery(connection, @"ALTER PROCEDURE [customers].[CreateCustomer]
    @ID int,
    @CustomerID nvarchar(36),
    @DisplayName nvarchar(255),
    @Email nvarchar(100),
    @MobilePhone varchar(16),
    @PrivateEndUser tinyint,
    @Address1 nvarchar(50) = null,
    @Address2 nvarchar(50) = null,
    @City nvarchar(50) = null,
    @ZipCode varchar(50) = null,
    @State nvarchar(50) = null,
    @Country nvarchar(50) = null,
    @PrefixPhone varchar(10) = null
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Customers
        (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, IDInstallation, PrefixPhone, RecordVersion)
    VALUES
        (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, 0, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, 0, @PrefixPhone, 1)
END;").Result;
        }

        /// <summary>
        /// Forwards to the base property, so the interface and base class share one Applied flag.
        /// </summary>
        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
