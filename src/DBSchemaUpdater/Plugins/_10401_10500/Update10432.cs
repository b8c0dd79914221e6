using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   /// <summary>
   /// Schema step 10432. It removes the default constraint on SetupOptions.IDComputer so that later
   /// steps can alter that column.
   /// </summary>
   public class Update10432 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin 
   {
      private System.Guid? _Guid = null;
      /// <summary>
      /// Gets the original guid with which this plugin has been registered.
      /// </summary>
      public override System.Guid ID
      {
         get
         {
            if ((!this._Guid.HasValue) || (this._Guid == System.Guid.Empty))
               this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());

            return this._Guid.GetValueOrDefault();
         }
      }

      /// <summary>
      /// Gets the description of what does this plugin.
      /// </summary>
      public override string Description
      {
         get
         {
            // The description text is returned unchanged.
            return "Change the size of the IDComputer column in SetupOptions table";
         }
      }

      /// <summary>
      /// Gets the schema version of this plugin.
      /// </summary>
      public override int SchemaVersion
      {
         // This step must run before 10434, because ALTER COLUMN is blocked while a default
         // constraint depends on the column.
         get { return 10432; }
      }

      private System.DateTime? _ReleaseDateTime = null;
      /// <summary>
      /// Gets the release date time of this plugin.
      /// </summary>
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if ((!this._ReleaseDateTime.HasValue) || (this._ReleaseDateTime == System.DateTime.MinValue))
               this._ReleaseDateTime = new System.DateTime(2015, 12, 23);

            return this._ReleaseDateTime.GetValueOrDefault();
         }
      }

      /// <summary>
      /// Clones this instance of IDatabaseUpdatePlugin.
      /// </summary>
      /// <returns>An IDatabaseUpdatePlugin that is the clone of this instance.</returns>
      public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// The actual update of the database.
      /// </summary>
      /// <param name="connection">the Connection object.</param>
      /// <returns>true if the update is successful.</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The constraint name is found at run time because it can differ per database. The
            // lookup is limited to defaults (xtype 'D') owned by the current user. If no
            // constraint is found, the concatenated statement is NULL and exec runs nothing.
            const string query = @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'SetupOptions'
SET @COLUMN = 'IDComputer'
Declare @CONSTRAINT varchar(max)
                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '
                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME
                    from sysobjects SYS_OBJ
                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id
                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id 
                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid
                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id
                    and SYS_CON.colid = SYS_COL.colid
                    where
                    SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)
                    exec(@CONSTRAINT);

DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS 
WHERE PARENT_OBJECT_ID = OBJECT_ID(@TABLENAME) AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = @COLUMN AND object_id = OBJECT_ID(@TABLENAME))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE ' + @TABLENAME + ' DROP CONSTRAINT ' + @ConstraintName);";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Waits synchronously so that the result is returned.
            t.Wait();

            return t.Result;            
         }
         catch
         {
            // Any exception becomes false.
            return false;
         }
      }
   }
}
