using Interfaces.Utils;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace DesktopLibrary.RTF
{
    public class RTFUtils : IRTFUtils
    {
        #region IRTFUtils

        /// <summary>
        /// Any load failure, including null or malformed input, counts as empty. Text made only of
        /// spaces does not count as empty.
        /// </summary>
        public bool IsRTFEmpty(string rtfContent)
        {
            try
            {
                // Create a RichTextbox to load the RTF content
                RichTextBox rtb = new RichTextBox();

                // Load the RTF content into the RichTextBox
                MemoryStream lMemoryStream = new MemoryStream(Encoding.Default.GetBytes(rtfContent));
                rtb.Selection.Load(lMemoryStream, DataFormats.Rtf);

                // Check if the text content is empty or contains only a blank line
                string plainText = rtb.Selection.Text;
                // A document with no text still yields one paragraph break, so "\r\n" alone means
                // empty.
                if (plainText == "\r\n")
                {
                    return true;
                }

                return string.IsNullOrEmpty(plainText);
            }
            catch
            {
                // Handle any exceptions while loading the RTF content
                return true; // Consider it empty if an exception occurs
            }
        }

        #endregion IRTFUtils
    }
}
