/*
 * Carries paper keys as a single string, which is passed through unchanged and may be null.
 */
namespace ParametersManager.Parameters.Misc
{
    using ParametersManager.Parameters.Base;

    public class PaperKeysParameter: BaseParameter
    {
        private string _PaperKeys;

        public PaperKeysParameter(string paperKeys)
        {
            _PaperKeys = paperKeys;
        }

        public string PaperKeys => _PaperKeys;
    }
}
