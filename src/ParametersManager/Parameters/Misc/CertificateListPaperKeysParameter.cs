/*
 * Wraps an untyped list for the paper keys certificate view; consumers must cast it back
 * themselves.
 */
namespace ParametersManager.Parameters.Misc
{
    public class CertificateListPaperKeysParameter: Base.BaseParameter
    {
        private object _List;

        public CertificateListPaperKeysParameter(object list)
        {
            _List = list;
        }

        public object List => _List;
    }
}
