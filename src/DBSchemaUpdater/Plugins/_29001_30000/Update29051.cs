/*
 * Adds branding code 29 through the existing brandingCodes.CreateBrandingCode procedure, but only
 * when BrandingCodes has no row with that code yet. ApplyUpdate runs the guarded batch once and
 * returns its boolean result, and the other members delegate to the base plugin class.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29051 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// The IF NOT EXISTS check lets the batch run more than once without calling the create
        /// procedure a second time for code 29.
        /// </summary>
        private const string AddBrandingCode =
            "if not exists(select * from BrandingCodes where Code = 29)\r\n" +
            "begin\r\n" +
            "    exec [brandingCodes].[CreateBrandingCode] @Code = 29, @Brand = 'Belderia US'\r\n" +
            "end";

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override int SchemaVersion => 29051;
        public override string Description => "Add Belderia US Branding Code";

        /// <summary>
        /// .Result blocks until the batch completes, and the boolean result is returned unchanged.
        /// </summary>
        public override bool ApplyUpdate(object connection) => DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, AddBrandingCode).Result;

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29051).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2020, 4, 3);

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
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

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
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
