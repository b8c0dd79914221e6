using System;
using System.IO;

// ReSharper disable once CheckNamespace
namespace OnlineMisc.Utils
{
	/// <summary>
	/// Folders a service reads its files from, under the folder the service runs in.
	/// </summary>
	public static class ServicePaths
	{
		private const string SERVERLANGUAGESFOLDER = "ServerLanguages";

		/// <summary>
		/// Folder of the prefix_language.txt text files of ServerLanguageManager.
		/// </summary>
		public static string GetServerLanguagesPath()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SERVERLANGUAGESFOLDER);
		}
	}
}
