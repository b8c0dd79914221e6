/*
 * Creates the RemotePDs table as schema step 116. The index steps 117 and 118 and the insert
 * procedure of step 119 all refer to this table, so it has to exist before they run. ApplyUpdate
 * sends the CREATE TABLE on a ready connection and waits for it. Any failure is reported as false.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update00116 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Privates
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Properties
      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Creation of the RemotePDs table";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 116;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if(this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2014, 7, 28);
            }
            return this._ReleaseDateTime;
         }
      }

      #endregion

      #region Methods

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // This check comes before any SQL is built, so a connection that is not ready never
            // receives a partial batch.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // The table has no primary key, and uniqueness of (IDInstallation, IDSystem, ID) comes
            // only from the index added in step 117. TEXTIMAGE_ON puts the text column Notes on
            // the PRIMARY filegroup. The 22 columns here must line up with the insert list in step
            // 119. A rerun fails because the table already exists.
            string command = @"CREATE TABLE [dbo].[RemotePDs](
   [IDInstallation] [int] NOT NULL,
   [IDSystem] [int] NOT NULL,
   [ID] [int] NOT NULL,
   [Name] [varchar](100) NULL,
   [Marking] [varchar](25) NULL,   
   [Notes] [text] NULL,
   [RemotePDType] [tinyint] NOT NULL,
   [Deleted] [bit] NOT NULL,
   [PublicID1] [int] NOT NULL,
   [PublicID2] [int] NOT NULL,
   [PublicID3] [int] NOT NULL,
   [Pickmarked] [bit] NOT NULL,
   [CLIQIdentity_Group] [int] NOT NULL,
   [CLIQIdentity_ID] [int] NOT NULL,
   [Lockings] [tinyint] NOT NULL,   
   [ProgrammingInfo_Mode] [tinyint] NOT NULL,
   [ProgrammingInfo_DateTime] [datetime2](7) NOT NULL,
   [ProgrammingInfo_SerialNumber] [int] NOT NULL,
   [ProgrammingInfo_IDElectronicProductUsed] [int] NOT NULL,
   [IDElectronicProductAssigned] [int] NOT NULL,
    [ProgrammingInfo_MACAddress] [char](12) NULL,
    [ProgrammingInfo_AlternativeFCodesUsed] [bit] NOT NULL
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY];";
            var task = DatabaseUtils.ExecuteNonQuery(connection, command);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // swallow the exception. We are sure about this error... meaning we want to proceed...
            return false;
         }
      }
      #endregion
   }
}
