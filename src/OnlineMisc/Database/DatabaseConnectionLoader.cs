/*
 * Reads database connection strings from XML files in the service's bin folder. The constructor
 * loads only the files whose flags are set. Each goes through GetConnectionStringFrom, which takes
 * the Value attribute of the root element and turns on MultipleActiveResultSets. Properties for
 * files that were not loaded stay null. The main and secure file names can be branded with a code.
 * Any load failure is written to the trace and rethrown, so no partly loaded instance is returned.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;

namespace OnlineMisc.Database
{
	public class DatabaseConnectionLoader
	{
		private DbConnectionStringBuilder _DBConnectionInformation;
		private DbConnectionStringBuilder _UpdateVersionDBConnectionInformation;
		private DbConnectionStringBuilder _SecureDBConnectionInformation;
		private DbConnectionStringBuilder _CommonDBConnectionInformation;

		private const string DBCONNECTIONFILENAME = "DBConnection.xml";
		private const string UPDATEVERSIONDBCONNECTIONFILENAME = "UpdateVersionDBConnection.xml";
		private const string SECUREDBCONNECTIONFILENAME = "SecureDBConnection.xml";
		private const string COMMONDBCONNECTIONFILENAME = "CommonDBConnection.xml";

		public DatabaseConnectionLoader(string serviceBinPath, bool loadDBConnection, bool loadUpdateVersionsDBConnection, bool loadSecureDBConnection, bool loadCommonDBConnection, string aaCode = "") {
			try 
			{
				if ( loadDBConnection ) {
					LoadDBConnectionFile(serviceBinPath, aaCode);
				}
				if ( loadUpdateVersionsDBConnection ) {
					LoadUpdateVersionDBConnectionFile(serviceBinPath);
				}
				if ( loadSecureDBConnection) {
					LoadSecureDBConnectionFile(serviceBinPath, aaCode);
				}
				if (loadCommonDBConnection) {
					LoadCommonDBConnectionFile(serviceBinPath);
				}
			}
			catch (Exception e) 
			{
				// throw without an operand keeps the original stack trace.
				Trace.WriteLine(e.ToString());
                throw;
			}
		}

		public DbConnectionStringBuilder DBConnectionInformation => _DBConnectionInformation;

		public DbConnectionStringBuilder UpdateVersionDBConnectionInformation
			=> _UpdateVersionDBConnectionInformation;

		public DbConnectionStringBuilder SecureDBConnectionInformation => _SecureDBConnectionInformation;

		public DbConnectionStringBuilder CommonDBConnectionInformation => _CommonDBConnectionInformation;

		private void LoadDBConnectionFile(string serviceBinPath, string aaCode = "")
		{
			string dbConnectionFilename = GetBrandedConnectionFileName(aaCode, DBCONNECTIONFILENAME);
			_DBConnectionInformation = GetConnectionStringFrom(serviceBinPath, dbConnectionFilename);
		}

		private static DbConnectionStringBuilder GetConnectionStringFrom(string serviceBinPath, string dbConnectionFilename)
		{
			XDocument document = XDocument.Parse(
				File.ReadAllText(
					Path.Combine(serviceBinPath, dbConnectionFilename)));
			// A root element without a Value attribute throws NullReferenceException here.
			// MultipleActiveResultSets is set after ConnectionString, so it is true even when the
			// file's string sets it otherwise.
			var dbConnectionStringBuilder = new DbConnectionStringBuilder
			{
				ConnectionString = document.Root.Attribute("Value").Value,
				["MultipleActiveResultSets"] = true
			};
			return dbConnectionStringBuilder;
		}

		private static string GetBrandedConnectionFileName(string aaCode, string baseConnectionFileName)
		{
			// A non-empty code lowercases the whole name and inserts the code before the
			// extension, so code X7 turns DBConnection.xml into dbconnection_X7.xml. An empty code
			// keeps the name and its case, and a null code throws.
			if (aaCode.Length > 0)
			{
				return baseConnectionFileName.ToLower().Replace(".xml", "_" + aaCode + ".xml");
			}
			return baseConnectionFileName;
		}

		private void LoadUpdateVersionDBConnectionFile(string serviceBinPath) {
			_UpdateVersionDBConnectionInformation = GetConnectionStringFrom(serviceBinPath, UPDATEVERSIONDBCONNECTIONFILENAME);
		}

		private void LoadSecureDBConnectionFile(string serviceBinPath, string aaCode)
		{
			string dbConnectionFilename = GetBrandedConnectionFileName(aaCode, SECUREDBCONNECTIONFILENAME);
			_SecureDBConnectionInformation = GetConnectionStringFrom(serviceBinPath, dbConnectionFilename);
		}

		private void LoadCommonDBConnectionFile(string serviceBinPath)
		{
			_CommonDBConnectionInformation = GetConnectionStringFrom(serviceBinPath, COMMONDBCONNECTIONFILENAME);
		}
	}
}
