/*
 * Adds a foreign key from Systems.IDCustomer to Customers.ID as schema update 29047. Dangling
 * customer references are cleared first, because existing rows that break the key would make its
 * creation fail.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29047 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The left join leaves Customer.ID null when no customer matches. A system row with
        /// IDCustomer 7 and no customer 7 is therefore set to NULL, and rows that are already NULL
        /// match as well and stay NULL.
        /// </summary>
        const string DereferenceNotExistingCustomers = @"UPDATE [Systems] SET [IDCustomer] = NULL from [Systems] as System left join [Customers] as Customer on System.IDCustomer = Customer.ID WHERE Customer.ID IS NULL;";
        const string AddForeignKeyOnSystemSystemsIdCustomer = @"ALTER TABLE [dbo].[Systems] ADD CONSTRAINT [FK_Customer] FOREIGN KEY([IDCustomer]) REFERENCES [dbo].[Customers]([ID]);";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override int SchemaVersion => 29047;

        public override string Description => "Add ForeignKey [Systems].[IDCustomer]";

        /// <summary>
        /// The cleanup must run before the constraint; All skips the constraint if the cleanup
        /// fails.
        /// </summary>
        public override bool ApplyUpdate(object connection)
            => new[]
                {
                    DereferenceNotExistingCustomers,
                    AddForeignKeyOnSystemSystemsIdCustomer,
                }
                .All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);

        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29047).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 3, 4);

        bool IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
