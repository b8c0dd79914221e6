/*
 * Carries a caption and text for a rich text message dialog, optionally with a URL and up to three
 * extra text strings.
 */
#region Using
using ParametersManager.Parameters.Base;
#endregion

namespace ParametersManager.Parameters.Dialogs
{
    public class RichTextMessageDialogParameter : BaseParameter
    {

        #region Properties

        private string _Text;
        public string URL => _URL;
        public string Text => _Text;
        public string Text1 => _Text1;
        public string Text2 => _Text2;
        public string Text3 => _Text3;
        public string Caption => _Caption;

        private string _Caption;
        private string _URL;
        private string _Text1;
        private string _Text2;
        private string _Text3;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves URL, Text1, Text2 and Text3 null, the same outcome as the second constructor
        /// given a null url and no extra texts.
        /// </summary>
        public RichTextMessageDialogParameter(string text, string caption)
        {
            _Text = text;
            _Caption = caption;

        }

        /// <summary>
        /// The optional texts default to null, so a call with only text, caption and url leaves
        /// Text1 to Text3 null.
        /// </summary>
        public RichTextMessageDialogParameter(string text, string caption, string url, string text1 = null, string text2 = null, string text3 = null)
        {
            _Text= text;
            _Caption = caption;
            _URL = url;
            _Text1 = text1;
            _Text2 = text2;
            _Text3 = text3;

        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
