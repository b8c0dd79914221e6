using System.Collections.Generic;

namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data needed/returned for creating the key system in DCS.
    /// </summary>
    public class DCSJSONCreateSystemInformation
    {
        /// <summary>
        /// Lists and holder start empty rather than null, so callers can add to them right away.
        /// </summary>
        public DCSJSONCreateSystemInformation()
        {
            deploymentEnvironments = new List<DCSJSONDeploymentEnvironmentInput>();
            masterCkeyHolder = new DCSJSONMasterCKeyHolder();
        }
        public string name { get; set; }
        public DCSJSONMasterCKeyHolder masterCkeyHolder { get; set; }
        /// <summary>
        /// Links to the deployment environments the key system is created in.
        /// </summary>
        public List<DCSJSONDeploymentEnvironmentInput> deploymentEnvironments { get; set; }

    }
}
