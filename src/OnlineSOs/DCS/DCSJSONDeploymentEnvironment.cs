using System.Linq;

namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a deployment environment from DCS.
    /// </summary>
    public class DCSJSONDeploymentEnvironment
    {
        /// <summary>
        /// Link identifying this environment.
        /// </summary>
        public DCSJSONAtomLink atomLink { get; set; }
        public string description { get; set; }
    }
}
