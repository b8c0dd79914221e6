/*
 * Carries what a PIN-authentication launch needs: a system object, a protected password, a card
 * number and a try count. Each property only reads or writes its backing field, so nothing here
 * limits NumTries or rejects null.
 */
using Interfaces.Entities.Systems;
using OnlineSOs.Misc;

namespace Commands.CmdParameters.MagneticCardPort
{
    public class CmdParamsLaunchPINCodeAuthentication
    {
        private ISystem _System;
        /// <summary>
        /// The password is kept as a ProtectedString reference, and the same object is handed back
        /// by the getter.
        /// </summary>
        private ProtectedString _SecuredPassword;
        private string _IDCardNo;
        private int _NumTries;

        public int NumTries
        {
            set
            {
                this._NumTries = value;
            }
            get
            {
                return (this._NumTries);
            }
        }

        public ISystem System
        {
            set
            {
                this._System = value;
            }
            get
            {
                return (this._System);
            }
        }

        public ProtectedString SecuredPassword
        {
            set
            {
                this._SecuredPassword = value;
            }
            get
            {
                return (this._SecuredPassword);
            }
        }

        public string IDCardNo
        {
            set
            {
                this._IDCardNo = value;
            }
            get
            {
                return (_IDCardNo);
            }
        }
    }
}
