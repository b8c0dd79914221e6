namespace Actions.DiagnosticsReport
{
    /// <summary>
    /// Runs its registrars in the order given.
    /// </summary>
    public class AsicAwareRegistrarCollection : IAsicAwareRegistrar
    {
        private readonly IAsicAwareRegistrar[] _registrars;

        public AsicAwareRegistrarCollection(params IAsicAwareRegistrar[] registrars)
        {
            _registrars = registrars;
        }

        public void RegisterAsic2Elements(IDebuggingContentCollector contentCollector)
        {
            foreach (var registrar in _registrars)
            {
                registrar.RegisterAsic2Elements(contentCollector);
            }
        }
    }
}
