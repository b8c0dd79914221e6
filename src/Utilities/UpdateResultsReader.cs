/*
 * Loads UpdateResults.xml from the execution folder and stores the file name and the time it finds
 * into static fields.
 */
#region NameSpaces

#region SystemNameSpaces

//None

#endregion

#region Libraries

using System.IO;
using System.Xml.Linq;

#region Interfaces

using Interfaces.ClassFactory;

#endregion
#endregion

#endregion

namespace Utilities
{
    public class UpdateResultsReader
    {
        #region Internal Resources

        /// <summary>
        /// Static, so every instance and caller shares the last values read.
        /// </summary>
        private static string name = "";
        private static int time = 0;

        #endregion

        public UpdateResultsReader()
        {
        }

        public static void ReadUpdateResultsFile(IClassFactory classfactory)
        {
            var doc = XDocument.Load(classfactory.General.IO.GenerateStorage().GetExecutionFolder()
                .GetFile("UpdateResults.xml").GetStream());
            // Each File_name and each Time overwrites the fields, so after the loop they hold the
            // last values in document order across all Update elements.
            foreach (var updateElement in doc.Descendants("Update"))
            {
                foreach (var fileElement in updateElement.Descendants("File"))
                {
                    foreach (var fileParameters in fileElement.Elements())
                    {
                        if (fileParameters.Name.LocalName.Equals("File_name"))
                        {
                            name = fileParameters.Value.ToString();
                        }
                    }
                }

                foreach (var timeElement in updateElement.Descendants("Time"))
                {
    
                    // Parsed as short, so non-numeric text or a value outside -32768 to 32767
                    // throws and ends the read.
                    time = short.Parse(timeElement.Value);
                }
            }
        }
    }
}
