/*
 * Reports a bad installation ID, fixed at construction with no setter, and adds it to ToString
 * unless it is -255.
 */
using System;


namespace CustomExceptions.Online.Validation.Installations
{
    public class OnlineValidationInstallationsIDInstallationException : Base.OnlineValidationException
    {
        /// <summary>
        /// -255 marks the ID as not given; it can only change through the second constructor.
        /// </summary>
        int _IDInstallation = -255;

        public OnlineValidationInstallationsIDInstallationException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationInstallationsIDInstallationException(int idInstallation, Exception innerException = null)
            : base(innerException)
        {
            this._IDInstallation = idInstallation;
        }

        public int IDInstallation { get { return this._IDInstallation; } }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // An ID of 9 gives "IDInstallation = 9"; the default gives no custom line.
            if (this.IDInstallation != -255)
                data.AddCustomData("IDInstallation = " + this.IDInstallation.ToString());
            return data.ToString();
        }
    }
}
