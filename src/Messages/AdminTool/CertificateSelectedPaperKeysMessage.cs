/*
 * Carries the certificate selected for paper keys as a plain object, so the receiver must cast it
 * to whatever type it expects.
 */
using Interfaces.Managers;

namespace Messages.AdminTool
{
    public class CertificateSelectedPaperKeysMessage: IMessageBase
    {
        object _Certificate;
        public CertificateSelectedPaperKeysMessage(object certificate)
        {
            _Certificate = certificate;
        }
        public object Certificate
        {
            get { return _Certificate; }
            set { _Certificate = value; }
        }
    }
}
