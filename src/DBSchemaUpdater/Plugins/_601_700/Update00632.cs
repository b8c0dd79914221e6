/*
 * Schema update 632 drops the default constraint on the ASIC2_AAKeyElectronicProductID column of
 * the Configuration table. ApplyUpdate first checks the connection. It then looks up the
 * constraint's name in the SQL Server catalog views and runs ALTER TABLE ... DROP CONSTRAINT with
 * that name. Both commands run synchronously by waiting on their tasks, and any exception along
 * the way becomes a false return.
 */
using DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._601_700
{
    using Utils = DBSchemaUpdater.Utils.Misc;
   public class Update00632 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Fields

      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #endregion Private Fields

      #region Public Properties

      public override Guid ID
      {
         get
         {
            // Computed on first read from a namespace value and the type's full name, then cached
            // in _Guid for later reads.
            if (_Guid == default(Guid))
            {
               _Guid = Utils.GuidUtils.Create(Utils.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }
      public override string Description { get { return "Delete ASIC2_xx_ElectronicProductFields Constraints from the Configuration Table"; } }
      public override Int32 SchemaVersion { get { return 632; } }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 3, 24);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         return ((IDatabaseUpdatePlugin)base.MemberwiseClone());
      }
      public override Boolean ApplyUpdate(Object connection)
      {
         String constraintName = "";
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Only the table and column are known, so the constraint name is fetched from
            // sys.default_constraints by joining on the parent object and column ids.
            // string.Format gets no arguments, so the text passes through unchanged as long as it
            // holds no braces.
            String sqlCommand = string.Format(@"
SELECT df.Name 'Constraint Name',
t.Name 'Table Name',
c.Name 'Column Name'
FROM sys.default_constraints df 
INNER JOIN sys.tables t ON df.parent_object_id = t.object_id
INNER JOIN sys.columns c ON df.parent_object_id = c.object_id AND df.parent_column_id = c.column_id
WHERE t.name = 'Configuration' AND c.name = 'ASIC2_AAKeyElectronicProductID';");
            Task<List<Dictionary<String, Object>>> task1 = DatabaseUtils.ExecuteQuery(connection, sqlCommand);
            task1.Wait();
            // Reads the first value of the first row, taken as the constraint name. If no row
            // matches, the index throws and the catch returns false.
            constraintName = (String)task1.Result[0].ToArray()[0].Value;

            // Doubling each ] keeps the name a single bracketed identifier; for example, a name
            // ab]c becomes [ab]]c].
            sqlCommand = string.Format(@"ALTER TABLE Configuration DROP CONSTRAINT [" + constraintName.Replace("]", "]]") + "];");

            Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            executeNonQueryTask.Wait();

            return executeNonQueryTask.Result;
         }
         catch (Exception)
         {
            return false;
         }
      }

      #endregion Public Methods
   }
}
