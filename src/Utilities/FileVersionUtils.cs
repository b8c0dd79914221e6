/*
 * Reads version details of the running executable's file through a storage object built from the
 * static ClassFactory, which must be assigned before any call. Each method builds a fresh storage
 * and returns one field of that file's version information.
 */
using System;
using Interfaces.ClassFactory;
using Interfaces.IO;
using Strings;

namespace Utilities
{
    public static class FileVersionUtils
    {
        public static IClassFactory ClassFactory;

        public static string GetProgramVersion()
        {
            var io = ClassFactory.General.IO.GenerateStorage();
            var version = io.GetExecutionFolder().GetFileVersion(io.GetExecutionFilename()).Version;
            var versionString = version.Split(new[] { "." }, StringSplitOptions.None);
            
            // Remove the build version number (it's the 4th piece)
            return StringHelper.StringGroups.StringGroup_About.Version + ": " + versionString[0] + "." + versionString[1] + "." + versionString[2];
        }

        public static string GetProgramDescription()
        {
            var io = ClassFactory.General.IO.GenerateStorage();
            return io.GetExecutionFolder().GetFileVersion(io.GetExecutionFilename()).Comments;
        }

        public static string GetProgramCopyright()
        {
            var io = ClassFactory.General.IO.GenerateStorage();
            return io.GetExecutionFolder().GetFileVersion(io.GetExecutionFilename()).LegalCopyright;
        }
    }
}
