/*
 * Passes a remote PD's marking, label and RemotePDType to the programming card. All three are
 * read-only after construction.
 */
namespace ParametersManager.Parameters.Programming
{
    using System;
    using ParametersManager.Parameters.Base;
    using Types.Entities.CLIQ;

    public class ShowProgrammingCardRemotePDInformationParameter: BaseParameter
    {
        private string _Marking;
        private string _Label;
        private RemotePDType _Type;

        public ShowProgrammingCardRemotePDInformationParameter(string marking, string label, RemotePDType type)
        {
            _Marking = marking;
            _Label = label;
            _Type = type;
        }

        public string Marking => _Marking;

        public string Label => _Label;

        public RemotePDType Type => _Type;
    }
}
