using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Reflection;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.DataModels;
using DBSchemaUpdaterCommon;
using Interfaces.Collections;
using CustomExceptions.DatabaseSchemaUpdate;

namespace DBSchemaUpdater.Managers
{
	/// <summary>
	/// Loads update steps from this assembly, keyed by SchemaVersion, and tracks applied versions
	/// in the schema updates table.
	/// </summary>
	public class DatabaseUpdatePluginManager : IDatabaseUpdatePluginManager
	{
		#region Private variables
		private Dictionary<int, IDatabaseUpdatePlugin> _Plugins;
		private SqlConnection _Connection;
		private List<IDatabaseUpdatePlugin> _SortedPlugins = new List<IDatabaseUpdatePlugin>();
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DatabaseUpdatePluginManager"/> class.
		/// </summary>
		public DatabaseUpdatePluginManager()
		{
			InitializeVariables();
		}
		#endregion

		#region Private properties
		/// <summary>
		/// Gets the sorted plugins.
		/// </summary>
		/// <value>
		/// The sorted plugins.
		/// </value>
		private List<IDatabaseUpdatePlugin> SortedPlugins
		{
			get
			{
				// Cached on first non-empty result; an empty plugin set is recomputed on every
				// access.
				if (_SortedPlugins.Count() <= 0)
				{
					_SortedPlugins = DatabaseUpdatePluginUtils.GetSortedPluginsHigherThanAVersion(Plugins, 0);
				}

				return _SortedPlugins;
			}
		}
		/// <summary>
		/// Gets or sets the plugins.
		/// </summary>
		/// <value>
		/// The plugins.
		/// </value>
		private Dictionary<int, IDatabaseUpdatePlugin> Plugins
		{
			get
			{
				return _Plugins;
			}
			set
			{
				// Only the reference changes here; loading is triggered by the Connection setter.
				if (_Plugins != value)
				{
					_Plugins = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the connection.
		/// </summary>
		/// <value>
		/// The connection.
		/// </value>
		private SqlConnection Connection
		{
			get
			{
				return _Connection;
			}
			set
			{
				if (_Connection != value)
				{
					_Connection = value;
				}

				// Setting a connection loads plugins once and, when the updates table is empty,
				// seeds it with the newest plugin so a fresh database counts as current.
				if (_Connection != null)
				{
					if (this.Plugins == null)
					{
						LoadAndSetPluginsAsync().Wait();
					}

					Task<bool> task = IsDatabaseSchemaInitializedAsync(_Connection);
					task.Wait();

					if (!task.Result)
					{
						// Passes the last plugin's version, not the database's, so the seed row is
						// the latest step.
						InitializeDatabaseSchema(_Connection, this.Plugins, GetLastPluginSchemaVersion(this.Plugins)).Wait();
					}
				}
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Launches the database update plugins asynchronous.
		/// </summary>
		/// <param name="databaseUpdatePlugins">The database update plugins.</param>
		/// <returns></returns>
		public Task LaunchDatabaseUpdatePluginsAsync(IEntityList<IDatabaseUpdatePlugin> databaseUpdatePlugins)
		{
			return Task.Factory.StartNew(() =>
			{
				foreach (IDatabaseUpdatePlugin databaseUpdatePlugin in DatabaseUpdatePluginUtils.GetSortedPluginsToApply(databaseUpdatePlugins))
				{
					// Steps run strictly in order; the first failure aborts the loop and later
					// steps are not attempted.
					Task<bool> task = databaseUpdatePlugin.ApplyUpdateAsync(Connection);

					try
					{
						task.Wait();
						if (!task.Result)
						{
							throw new InvalidOperationException("The update step was not applied.");
						}
					}
					catch (Exception ex)
					{
						// Wraps the cause with the failing step so callers know where the sequence
						// stopped.
						throw new DatabaseSchemaUpdatePluginNotAppliedException(databaseUpdatePlugin, ex);
					}
				}
			});
		}
		/// <summary>
		/// Gets the schema version by position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns></returns>
		public int GetSchemaVersionByPosition(int position)
		{
			// Returns -1 past the end; negative positions are not checked and would throw.
			if (position >= SortedPlugins.Count())
			{
				return -1;
			}

			return SortedPlugins[position].SchemaVersion;
		}
		/// <summary>
		/// Gets the plugin by schema version asynchronous.
		/// </summary>
		/// <param name="schemaVersion">The schema version.</param>
		/// <returns></returns>
		public Task<IDatabaseUpdatePlugin> GetPluginBySchemaVersionAsync(int schemaVersion, bool needToInitialize)
		{
			return Task.Factory.StartNew(() =>
			{
				// Versions above the newest known step have no plugin.
				if (schemaVersion > GetLastPluginSchemaVersion(Plugins))
				{
					return null;
				}

				Task<int> currentDatabaseSchemaVersionTask = GetCurrentDatabaseSchemaVersionAsync();
				currentDatabaseSchemaVersionTask.Wait();

				Task<int> minimumDatabaseSchemaVersionTask = GetMinimumDatabaseSchemaVersionAsync(false);
				minimumDatabaseSchemaVersionTask.Wait();

				// Versions older than the earliest recorded one predate tracking and are not
				// served.
				if (minimumDatabaseSchemaVersionTask.Result > schemaVersion)
				{
					return null;
				}

				IDatabaseUpdatePlugin databaseUpdatePlugin;
				if (!Plugins.TryGetValue(schemaVersion, out databaseUpdatePlugin))
				{
					return null;
				}

				IDatabaseUpdatePlugin plugin = Plugins[schemaVersion];
				// Not yet reached by the database, so the unapplied plugin is returned as is.
				if (schemaVersion > currentDatabaseSchemaVersionTask.Result)
				{
					return plugin;
				}

				Task<IDatabaseUpdatePlugin> task = GetDatabasePluginAsync(Connection, schemaVersion, Plugins);
				task.Wait();

				// No recorded row: fall back to the plugin without applied state.
				if (task.Result == null)
				{
					return plugin;
				}

				return task.Result;
			});
		}
		/// <summary>
		/// Gets the current database schema version.
		/// </summary>
		/// <returns></returns>
		public Task<int> GetCurrentDatabaseSchemaVersionAsync()
		{
			return Task.Factory.StartNew(() =>
			{
				return GetCurrentDatabaseSchemaVersion(Connection, Plugins);
			});
		}
		/// <summary>
		/// Gets the minimum database schema version.
		/// </summary>
		/// <returns></returns>
		public Task<int> GetMinimumDatabaseSchemaVersionAsync(bool needToInitialize)
		{
			return Task.Factory.StartNew(() =>
			{
				return GetMinimumDatabaseSchemaVersion(Connection, Plugins);
			});
		}
		/// <summary>
		/// Gets the plugins number.
		/// </summary>
		/// <returns></returns>
		public int GetPluginsNumber()
		{
			// -1 distinguishes "not loaded" from an empty set.
			if (Plugins == null)
			{
				return -1;
			}

			return Plugins.Count();
		}
		/// <summary>
		/// Sets the SQL server connection asynchronous.
		/// </summary>
		/// <param name="database">The database.</param>
		/// <param name="username">The username.</param>
		/// <param name="password">The password.</param>
		/// <returns></returns>
		public Task<bool> SetSQLServerConnectionAsync(string servername, string database, string username, string password, string port)
		{
			return Task.Factory.StartNew(() =>
			{
				// Closes the previous connection before opening a new one, so a failed open leaves
				// no connection ready.
				DatabaseUtils.CloseConnection(Connection);

				Task<SqlConnection> task = CreateAndOpenSQLServerConnectionAsync(servername, database, username, password, port);
				task.Wait();

				if (task.Result == null)
				{
					return false;
				}

				// Goes through the setter, which loads plugins and seeds the schema table.
				Connection = task.Result;
				return true;
			});
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Loads the plugins and sets them asynchronous.
		/// </summary>
		/// <returns></returns>
		private Task<bool> LoadAndSetPluginsAsync()
		{
			return Task.Factory.StartNew(() =>
			{
				Task<Dictionary<int, IDatabaseUpdatePlugin>> loadPluginsTask = LoadPluginsAsync();
				loadPluginsTask.Wait();

				if (loadPluginsTask.Result == null)
				{
					return false;
				}

				Plugins = loadPluginsTask.Result;
				return true;
			});
		}
		/// <summary>
		/// Gets the connection string.
		/// </summary>
		/// <param name="username">The username.</param>
		/// <param name="password">The password.</param>
		/// <returns></returns>
		private string GetConnectionString(string serverName, string databaseName, string username, string password, string port)
		{
			string connectionString = "";
			// The tcp: prefix forces TCP/IP, as the DBMSSOCN network library did, and every
			// SqlClient reads it, where some refuse the network library keyword; a port is appended
			// to the data source as "server,port".
			if (!string.IsNullOrEmpty(serverName))
			{
				if (!string.IsNullOrEmpty(port))
				{
					connectionString += string.Format("Data Source=tcp:{0},{1};", serverName, port);
				}
				else
				{
					connectionString += string.Format("Data Source=tcp:{0};", serverName);
				}
			}

			if (!string.IsNullOrEmpty(databaseName))
			{
				connectionString += string.Format("Initial Catalog={0};", databaseName);
			}

			if (!string.IsNullOrEmpty(username))
			{
				connectionString += string.Format("User ID={0};", username);
			}

			if (!string.IsNullOrEmpty(password))
			{
				connectionString += string.Format("Password={0};", password);
			}

			// Empty username/password omit those keys entirely; Connection Timeout is in seconds.
			connectionString += "MultipleActiveResultSets=true;";
			connectionString += "Connection Timeout=180;";
			return connectionString;
		}

		private Task<SqlConnection> CreateAndOpenSQLServerConnectionAsync(string servername, string database, string username, string password, string port)
		{
			return Task.Factory.StartNew(() =>
			{
				try
				{
					var conn = new SqlConnection(GetConnectionString(servername, database, username, password, port));
					conn.Open();
					return conn;

				}
				catch
				{
					// Any open failure collapses to null, which the caller reports as false.
					return null;
				}
			});
		}
		/// <summary>
		/// Loads the plugins asynchronous.
		/// </summary>
		/// <returns></returns>
		private Task<Dictionary<int, IDatabaseUpdatePlugin>> LoadPluginsAsync()
		{
			return Task.Factory.StartNew(() =>
			{
				try
				{
					Dictionary<int, IDatabaseUpdatePlugin> plugins = new Dictionary<int, IDatabaseUpdatePlugin>();

					// Where some of the assembly's types cannot load (its views, where WPF is not
					// there), the plugins are among those that can.
					IEnumerable<TypeInfo> types;
					try
					{
						types = GetType().GetTypeInfo().Assembly.DefinedTypes.ToList();
					}
					catch (ReflectionTypeLoadException e)
					{
						types = e.Types.Where(type => type != null).Select(type => type.GetTypeInfo());
					}

					// Every type implementing IDatabaseUpdatePlugin needs a parameterless
					// constructor; a duplicate SchemaVersion makes Add throw and the whole load
					// returns null.
					foreach (TypeInfo type in types
						.Where(type => type.ImplementedInterfaces.Any(interfaceType => interfaceType == typeof(IDatabaseUpdatePlugin))).ToList())
					{
						var plugin = (IDatabaseUpdatePlugin)Activator.CreateInstance(type.AsType());
						plugins.Add(plugin.SchemaVersion, plugin);
					}

					return plugins;
				}
				catch
				{
					return null;
				}
			});
		}
		/// <summary>
		/// Initializes the variables.
		/// </summary>
		private void InitializeVariables()
		{
			Plugins = null;
		}
		/// <summary>
		/// Gets the current database schema version.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="plugins">The plugins.</param>
		/// <returns></returns>
		private int GetCurrentDatabaseSchemaVersion(object connection, Dictionary<int, IDatabaseUpdatePlugin> plugins)
		{
			if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
			{
				return -1;
			}

			string sql = "SELECT MAX(SchemaVersion) FROM " + DatabaseUtils.GetDBSchemaUpdatesTableName();

			Task<int> task = DatabaseUtils.ExecuteQueryValue<int>(connection, sql);
			task.Wait();

			// MAX over an empty table reads as 0 here, so an uninitialised table reports the
			// newest plugin version.
			if (task.Result == 0)
			{
				return GetLastPluginSchemaVersion(plugins);
			}

			return task.Result;
		}
		/// <summary>
		/// Gets the minimum database schema version.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="plugins">The plugins.</param>
		/// <returns></returns>
		private int GetMinimumDatabaseSchemaVersion(object connection, Dictionary<int, IDatabaseUpdatePlugin> plugins)
		{
			if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
			{
				return -1;
			}

			string sql = "SELECT MIN(SchemaVersion) FROM " + DatabaseUtils.GetDBSchemaUpdatesTableName();
			Task<int> task = DatabaseUtils.ExecuteQueryValue<int>(connection, sql);
			task.Wait();

			// Same rule as the current version: 0 means no rows, answered with the newest plugin
			// version.
			if (task.Result == 0)
			{
				return GetLastPluginSchemaVersion(plugins);
			}

			return task.Result;
		}
		/// <summary>
		/// Gets the database plugin asynchronous.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="schemaVersion">The schema version.</param>
		/// <param name="plugins">The plugins.</param>
		/// <returns></returns>
		private Task<IDatabaseUpdatePlugin> GetDatabasePluginAsync(object connection, int schemaVersion, Dictionary<int, IDatabaseUpdatePlugin> plugins)
		{
			return Task.Factory.StartNew(() =>
			{
				try
				{
					if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					{
						return null;
					}
					string sql = "SELECT * FROM " + DatabaseUtils.GetDBSchemaUpdatesTableName() + " WHERE SchemaVersion = " + schemaVersion.ToString();

					Task<List<Dictionary<string, object>>> task = DatabaseUtils.ExecuteQuery(connection, sql);
					task.Wait();

					if (task.Result == null)
					{
						return null;
					}
					if (task.Result.Count == 0)
					{
						return null;
					}
					Dictionary<string, object> row = task.Result[0];
					// Cloned so applied state read from the database does not alter the shared
					// plugin instance.
					IDatabaseUpdatePlugin databasePlugin = plugins[schemaVersion].Clone();
					databasePlugin.Applied = Convert.ToBoolean(row["Applied"]);
					databasePlugin.AppliedDateTime = Convert.ToDateTime(row["AppliedDateTime"]);
					return databasePlugin;
				}
				catch
				{
					return null;
				}
			});
		}
		/// <summary>
		/// Determines whether [is database schema initialized asynchronous].
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <returns></returns>
		private Task<bool> IsDatabaseSchemaInitializedAsync(object connection)
		{
			return Task.Factory.StartNew(() =>
			{
				try
				{
					if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					{
						return false;
					}
					string sql = "SELECT COUNT(*) FROM " + DatabaseUtils.GetDBSchemaUpdatesTableName();
					Task<int?> task = DatabaseUtils.ExecuteQueryValue<int?>(connection, sql);
					task.Wait();

					// A failed count reads as null: the table is not known to be empty, so nothing is
					// seeded and the error goes to the caller.
					if (task.Result == null)
					{
						throw new InvalidOperationException("The schema updates table could not be read.");
					}

					// Any rows at all means the table has been seeded.
					if (task.Result == 0)
					{
						return false;
					}

					return true;
				}
				catch
				{
					throw;
				}
			});
		}
		/// <summary>
		/// Initializes the database schema.
		/// </summary>
		/// <param name="connection">The connection.</param>
		/// <param name="plugins">The plugins.</param>
		/// <param name="currentDatabaseSchemaVersion">The current database schema version.</param>
		/// <returns></returns>
		private Task InitializeDatabaseSchema(object connection, Dictionary<int, IDatabaseUpdatePlugin> plugins, int currentDatabaseSchemaVersion)
		{
			return Task.Factory.StartNew(() =>
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
				{
					return;
				}
				// For version 2 the lower bound is 0, otherwise version-1; with the newest version
				// passed in, both still pick the last plugin.
				if (currentDatabaseSchemaVersion == 2)
				{
					IDatabaseUpdatePlugin plugin = DatabaseUpdatePluginUtils.GetSortedPluginsHigherThanAVersion(plugins, currentDatabaseSchemaVersion - 2).Last();
					// Quotes in the description are doubled for the SQL literal; the release date
					// is stored at midnight.
					string sql = "INSERT INTO " + DatabaseUtils.GetDBSchemaUpdatesTableName() + " (ID,Description,SchemaVersion,Applied,ReleaseDateTime,AppliedDateTime) VALUES ('"
						+ plugin.ID.ToString() + "', '" + plugin.Description?.Replace("'", "''") + "'," + plugin.SchemaVersion.ToString() + "," + (Convert.ToByte(true)).ToString() + ",'"
						+ plugin.ReleaseDateTime.Date.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss") + "')";
					DatabaseUtils.ExecuteNonQuery(connection, sql).Wait();
				}
				else
				{
					IDatabaseUpdatePlugin plugin = DatabaseUpdatePluginUtils.GetSortedPluginsHigherThanAVersion(plugins, currentDatabaseSchemaVersion - 1).Last();
					string sql = "INSERT INTO " + DatabaseUtils.GetDBSchemaUpdatesTableName() + " (ID,Description,SchemaVersion,Applied,ReleaseDateTime,AppliedDateTime) VALUES ('"
						+ plugin.ID.ToString() + "', '" + plugin.Description?.Replace("'", "''") + "'," + plugin.SchemaVersion.ToString() + "," + (Convert.ToByte(true)).ToString() + ",'"
						+ plugin.ReleaseDateTime.Date.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + (DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss") + "')";
					DatabaseUtils.ExecuteNonQuery(connection, sql).Wait();
				}
			});
		}
		/// <summary>
		/// Gets the last plugin schema version.
		/// </summary>
		/// <param name="plugins">The plugins.</param>
		/// <returns></returns>
		private int GetLastPluginSchemaVersion(Dictionary<int, IDatabaseUpdatePlugin> plugins)
		{
			// Lower bound 0 means all positive versions; with no plugins the result is -1.
			List<IDatabaseUpdatePlugin> databasePlugins = DatabaseUpdatePluginUtils.GetSortedPluginsHigherThanAVersion(plugins, 0);
			if (databasePlugins.Count > 0)
			{
				return databasePlugins.Last().SchemaVersion;
			}
			return -1;
		}
		#endregion

		/// <summary>
		/// Finalizes an instance of the <see cref="DatabaseUpdatePluginManager"/> class.
		/// </summary>
		~DatabaseUpdatePluginManager()
		{
			// Runs on the finalizer thread; the connection may already be closed.
			DatabaseUtils.CloseConnection(Connection);
		}
	}
}
