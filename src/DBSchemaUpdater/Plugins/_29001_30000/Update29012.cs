/*
 * Adds a composite primary key on (ID, IDInstallation) to dbo.ElectronicProducts. It then creates
 * dbo.ElectronicProductMapping, whose rows each point to one electronic product through a foreign
 * key on that same column pair. ApplyUpdate runs the two statements in that order and stops at the
 * first one that reports false.
 */
using System;
using System.Linq;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
	public class Update29012 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <summary>
		/// This must run first, because the foreign key in CreateTable can only reference columns
		/// covered by a primary key or unique constraint.
		/// </summary>
		private const string AddElectronicProductPrimaryKey = @"
ALTER TABLE [dbo].[ElectronicProducts]
ADD CONSTRAINT PK_ElectronicProducts PRIMARY KEY ([ID], [IDInstallation]);
";

		/// <summary>
		/// The database assigns ID, starting at 1. The UNIQUE constraint rejects a second row with
		/// a Name that already exists.
		/// </summary>
		private const string CreateTable = @"
CREATE TABLE [dbo].[ElectronicProductMapping](
[ID] int NOT NULL IDENTITY(1,1),
[Name] nvarchar(100) NOT NULL UNIQUE,
[ProductId] nvarchar(100) NULL,
[Features] nvarchar(max) NULL,
[IDElectronicProduct] int NOT NULL,
[IDInstallation] int NOT NULL,
PRIMARY KEY (ID),
CONSTRAINT FK_ElectronicProduct FOREIGN KEY ([IDElectronicProduct], [IDInstallation])
REFERENCES [dbo].[ElectronicProducts] ([ID], [IDInstallation])
);";
		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}
		public override int SchemaVersion => 29012;

		public override string Description => "Create table ElectronicProductMapping.";

		public override bool ApplyUpdate(object connection)
		{
			return new[] { AddElectronicProductPrimaryKey, CreateTable }.All(c => DatabaseUtils.ExecuteNonQuery(connection, c).Result);
		}

		public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29012).ToString());

		public override DateTime ReleaseDateTime { get; } = new DateTime( 2018,12,4 );

		#region Explicit Interface Implements
		bool IDatabaseUpdatePlugin.Applied
		{
			get { return Applied; }
			set { Applied = value; }
		}

		DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
			get { return AppliedDateTime; }
			set { AppliedDateTime = value; }
		}
		#endregion
	}
}
