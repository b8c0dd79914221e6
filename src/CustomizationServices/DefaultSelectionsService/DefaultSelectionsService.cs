using System.Collections.Generic;
using CustomExceptions.Services.CustomizationServices.DefaultSelectionsService;
using Interfaces.Services;
using Types.Services.Customization.DefaultSelections;

namespace CustomizationServices.DefaultSelectionsService
{
    /// <summary>
    /// Keeps the default paths (the Paths category of the default selections) by name for as long
    /// as the service instance lives: no transceiver call loads or saves default selections.
    /// </summary>
    public class DefaultSelectionsService : IDefaultSelectionsService
    {
        private readonly Dictionary<string, string> _Paths = new Dictionary<string, string>();

        public void SetPath(string defaultPathName, string value)
        {
            _Paths[defaultPathName] = value;
        }

        public bool ExistsPath(string defaultPathName)
        {
            return _Paths.ContainsKey(defaultPathName);
        }

        public string GetPath(string defaultPathName)
        {
            if (!_Paths.TryGetValue(defaultPathName, out var path))
                throw new DefaultSelectionsItemNotFoundException(defaultPathName, DefaultSelectionsCategory.Paths);
            return path;
        }
    }
}
