namespace OnlineSOs.DCS
{
    /// <summary>
    /// A class that encapsulates the data of a deployment environment input in DCS.
    /// </summary>
    public class DCSJSONDeploymentEnvironmentInput
    {
        /// <summary>
        /// Same rel/href pair as an atom link, sent as input.
        /// </summary>
        public string rel { get; set; }
        public string href { get; set; }
    }
}
