/*
 * Builds a plain-text exception report. The constructor writes type name, message and stack trace;
 * AddCustomData appends lines under a single custom header; ToString returns the text built so
 * far. The exception types here create one instance per ToString call.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IxteTor {
    public class ExceptionData {
        #region Fields
        private bool _CustomDataHeaderAdded;
        private Exception _Exception;
        private StringBuilder _S = new StringBuilder();
        #endregion
        #region Constructors
        public ExceptionData(Exception e) {
            _Exception = e;
            GenerateHeader(e);
        }
        #endregion
        #region Methods
        public void AddCustomData(string data) {
            // The header appears only before the first custom line, so two calls produce one
            // header followed by two data lines.
            if (!_CustomDataHeaderAdded) {
                _S.AppendLine("***** Custom Data *****");
            }
            _CustomDataHeaderAdded = true;
            _S.AppendLine(data);
        }
        public override string ToString() {
            return _S.ToString();
        }
        private void GenerateHeader(Exception e) {
            _S.AppendLine("Full name: " + e.GetType().FullName);
            _S.AppendLine("Message: " + e.Message);
            // StackTrace is null for an exception that has not yet been thrown, which leaves just
            // the label on this line.
            _S.AppendLine("Stack Trace: " + e.StackTrace);
        }
        #endregion
    }
}
