/*
 * Adds branding code 28 through [brandingCodes].[CreateBrandingCode] unless BrandingCodes already
 * holds that code. This is the update for schema version 27044.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27044 :  DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The existence check turns a second run into a no-op instead of a duplicate insert.
        /// </summary>
        const string AddBelderiaUKBrandingCode = @"if not exists(select * from BrandingCodes where Code = 28)
begin
    exec [brandingCodes].[CreateBrandingCode] @Code = 28, @Brand = 'Belderia UK'
end";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override int SchemaVersion => 27044;

        public override string Description => "Add Belderia UK Branding Code";

        public override bool ApplyUpdate(object connection)
        {
                // There is no connection check or catch here. .Result blocks, and any failure
                // propagates as an exception rather than as false.
                return DatabaseUtils.ExecuteNonQuery(connection, AddBelderiaUKBrandingCode).Result;
        }

        /// <summary>
        /// Computed once at construction rather than on first read.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27044).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 4, 19);
    }
}
