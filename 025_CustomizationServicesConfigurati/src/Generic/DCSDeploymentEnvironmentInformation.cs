namespace CustomizationServices.Generic
{
    /// <summary>
    /// Description and URL of the deployment environment a DCS server belongs to.
    /// </summary>
    public class DCSDeploymentEnvironmentInformation : Interfaces.UI.Configuration.IDCSDeploymentEnvironmentInformation
    {
        public string Description { get; set; }

        public string URL { get; set; }
    }
}
