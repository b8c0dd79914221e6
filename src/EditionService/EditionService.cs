/*
 * Decides, per UI mode, whether form fields are read-only. Most field checks defer to IsReadOnly,
 * which locks COPY, SELECT and DISPLAY and leaves ADD_NEW, EDIT and any other mode editable. The
 * creation-date and systems-per-key-holder checks use their own tables instead. The installation
 * type argument is accepted but never read, and no state is kept, so calls can come in any order.
 */
using Interfaces.Services;
using Types.General;

namespace EditionService
{
    public class EditionService : IEditionService
    {
        public EditionService()
        {

        }

        /// <summary>
        /// Any mode not listed falls to default and stays editable.
        /// </summary>
        public bool IsReadOnly(UIBehaviour mode)
        {
            //do all things in line of readonly requirements and return settings
            switch (mode)
            {
                case UIBehaviour.ADD_NEW:
                    return false;
                case UIBehaviour.COPY:
                    return true;
                case UIBehaviour.SELECT:
                    return true;
                case UIBehaviour.EDIT:
                    return false;
                case UIBehaviour.DISPLAY:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same result as IsReadOnly for every mode. For example, DISPLAY gives true and EDIT gives
        /// false.
        /// </summary>
        public bool IsReadOnlyKeyMarking(UIBehaviour mode, InstallationType installationType)
        {
            if (this.IsReadOnly(mode))
            {
                return true;
            }

            return false;
        }

        public bool IsReadOnlyCylinderMarking(UIBehaviour mode, InstallationType installationType)
        {
            if (this.IsReadOnly(mode))
            {
                return true;
            }

            return false;
        }
       
        public bool IsReadOnlySystemNr(UIBehaviour mode, InstallationType installationType)
        {
            if (this.IsReadOnly(mode))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches IsReadOnly except in DISPLAY, which returns false here, so the creation date
        /// stays editable while the other fields are locked.
        /// </summary>
        public bool IsReadOnlyCreationSystemDate(UIBehaviour mode, InstallationType installationType)
        {
            //do all things in line of readonly requirements and return settings
            switch (mode)
            {
                case UIBehaviour.ADD_NEW:
                    return false;
                case UIBehaviour.COPY:
                    return true;
                case UIBehaviour.SELECT:
                    return true;
                case UIBehaviour.EDIT:
                    return false;
                case UIBehaviour.DISPLAY:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Follows IsReadOnly, so in DISPLAY the delivery date is locked even though the creation
        /// date is not.
        /// </summary>
        public bool IsReadOnlyDeliverySystemDate(UIBehaviour mode, InstallationType installationType)
        {
            if (this.IsReadOnly(mode))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Roughly the reverse of IsReadOnly: locked in ADD_NEW and EDIT, editable in COPY, SELECT,
        /// DISPLAY and any other mode.
        /// </summary>
        public bool IsReadOnlySystemsPerKeyHolder(UIBehaviour mode)
        {
            switch (mode)
            {
                case UIBehaviour.ADD_NEW:
                    return true;
                case UIBehaviour.COPY:
                    return false;
                case UIBehaviour.SELECT:
                    return false;
                case UIBehaviour.EDIT:
                    return true;
                case UIBehaviour.DISPLAY:
                    return false;
                default:
                    return false;
            }
        }
    }
}
