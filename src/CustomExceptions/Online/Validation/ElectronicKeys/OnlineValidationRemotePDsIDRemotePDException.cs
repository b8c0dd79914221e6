/*
 * Reports a bad RemotePD ID, keeping a settable ID that ToString prints unless it equals -255.
 */
using System;


namespace CustomExceptions.Online.Validation.ElectronicKeys
{
    public class OnlineValidationRemotePDsIDRemotePDException : Base.OnlineValidationException
    {
        /// <summary>
        /// -255 is the not-supplied marker, so an ID of -255 is never shown.
        /// </summary>
        int _IDRemotePD = -255;

        public OnlineValidationRemotePDsIDRemotePDException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationRemotePDsIDRemotePDException(int idRemotePD, Exception innerException = null)
            : base(innerException)
        {
            this._IDRemotePD = idRemotePD;
        }

        public int IDRemotePD
        {
            get
            {
                return this._IDRemotePD;
            }
            // Because ToString reads the property, a later set takes effect in the text; setting
            // -255 removes the line.
            set
            {
                this._IDRemotePD = value;
            }
        }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            if (this.IDRemotePD != -255)
                data.AddCustomData("ID RemotePD = " + this.IDRemotePD.ToString());
            return data.ToString();
        }
    }
}
