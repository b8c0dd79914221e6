namespace LoadOnDemandControllers
{
    using System;
    using Interfaces.Entities.EntityRanges;
    using Interfaces.Entities.Installation;
    using Interfaces.Services;

    /// <summary>
    /// Pages the installations into the installation list.
    /// </summary>
    public class LoadOnDemandControllerInstallations : LoadOnDemandController<IInstallation>
    {
        public LoadOnDemandControllerInstallations(Interfaces.ClassFactory.IClassFactory classfactory) : base(classfactory)
        {
        }

        /// <summary>
        /// Returns null when loading fails; only the first failure shows the error, until Error is
        /// cleared.
        /// </summary>
        public override ILoadOnDemandDataReadInformation<IInstallation> LoadData(int fromRange, int toRange)
        {
            try
            {
                IInstallationsRangeInformation range = ClassFactory.Managers.ServiceManager().GetService<IInstallationService>().GetInstallationsRange(fromRange, toRange);
                return new LoadOnDemandDataReadInformation<IInstallation> { TotalRecords = range.TotalInstallations, Data = range.Installations };
            }
            catch (Exception ex)
            {
                if (!this.Error)
                {
                    this.Error = true;
                    this.Initializating = false;
                    this.Initialized = false;
                    ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                    ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
                }
            }

            return null;
        }
    }
}
