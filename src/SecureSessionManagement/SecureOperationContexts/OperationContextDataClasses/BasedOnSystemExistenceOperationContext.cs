namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Base for operation contexts that act on a system already known by its CYMENEX value. Only
    /// derived classes can set it, so the value stays fixed after construction unless a subclass
    /// changes it.
    /// </summary>
    public abstract class BasedOnSystemExistenceOperationContext
    {
        /// <summary>
        /// Masterkey system CYMENEX.
        /// </summary>
        public string CYMENEX { get; protected set; }
    }
}
