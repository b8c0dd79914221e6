/*
 * Reports a database update plugin that was not applied. The constructor requires the plugin and
 * keeps the reference, and ToString always writes the plugin, through its own ToString, into the
 * ExceptionData text.
 */
using CustomExceptions.DatabaseSchemaUpdate.Base;
using Interfaces.Entities.AdminTool;

namespace CustomExceptions.DatabaseSchemaUpdate
{
    public class DatabaseSchemaUpdatePluginNotAppliedException : DatabaseSchemaUpdateException
    {
        #region Constructors

        public DatabaseSchemaUpdatePluginNotAppliedException(IDatabaseUpdatePlugin databaseUpdatePlugin, System.Exception innerException = null)
            : base(innerException)
        {
            _DatabaseUpdatePlugin = databaseUpdatePlugin;
        }

        #endregion // Constructors


        #region Properties

        public IDatabaseUpdatePlugin DatabaseUpdatePlugin
        {
            get { return _DatabaseUpdatePlugin; }
        }

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // This line has no condition, unlike the zero checks in other exceptions here, so the
            // plugin is written on every call.
            exceptionData.AddCustomData("DatabaseUpdatePlugin = " + DatabaseUpdatePlugin.ToString());

            return exceptionData.ToString();
        }

        #endregion


        private IDatabaseUpdatePlugin _DatabaseUpdatePlugin;
    }
}
