/*
 * Passes the colour, model and length of a cylinder to the programming card as plain strings.
 * These are stored without parsing, so a length is not checked as a number.
 */
namespace ParametersManager.Parameters.Programming
{
    using ParametersManager.Parameters.Base;

    public class ShowProgrammingCardCylinderInformationParameter: BaseParameter
    {
        private string _Color;
        private string _Model;
        private string _Length;

        public ShowProgrammingCardCylinderInformationParameter(string color, string model, string length)
        {
            _Color = color;
            _Model = model;
            _Length = length;
        }

        public string Color => _Color;

        public string Model => _Model;

        public string Length => _Length;
    }
}
