using System.Collections.Generic;

namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates a list of DCSJSONDeploymentEnvironment.
    /// </summary>
    public class DCSJSONDeploymentEnvironments
    {
        /// <summary>
        /// Lowercase name matches the JSON wrapper field.
        /// </summary>
        public List<DCSJSONDeploymentEnvironment> list { get; set; }
    }
}
